/*
 * Immutable outcome of a linkshare unlock, as a LinkshareUnlockTransaction result carries it: a
 * journal Uuid plus an expiration value.
 */
using System;

namespace evdelin {
    [Serializable]
    public class LinkshareUnlockResult {
        private Uuid _journalId;
        private long _expirationDate;
        public Uuid JournalId {
            get { return _journalId; }
        }
        public long ExpirationDate {
            get { return _expirationDate; }
        }
        /// <summary>
        /// Both values are stored unvalidated.
        /// </summary>
        public LinkshareUnlockResult(Uuid journalId, long expirationDate) {
            _journalId = journalId;
            _expirationDate = expirationDate;
        }
        public override string ToString() {
            // With an expiration of 0 the text ends in "ExpirationDate0}", since no separator
            // follows the field name.
            var str = string.Format("LinkshareUnlockResult {{JournalId{0}, ExpirationDate{1}}}", _journalId, _expirationDate);
            GC.KeepAlive(this);
            return str;
        }
    }
}
