/*
 * Reports the outcome of unlocking a link share: the Uuid of a journal and an expiration date
 * number, both set once and exposed read-only.
 */
#nullable disable

namespace ralveria {
    [System.Serializable()]
    public class LinkshareUnlockResult {
        private ralveria.Uuid _journalId;
        private long _expirationDate;
        public ralveria.Uuid JournalId {
            get {
                return _journalId;
            }
        }
        public long ExpirationDate {
            get {
                return this._expirationDate;
            }
        }
        public LinkshareUnlockResult(ralveria.Uuid journalId, long expirationDate) {
            this._journalId = journalId;
            this._expirationDate = expirationDate;
        }
        public override string ToString() {
            // Both fields go inside literal braces, so a date of 0 makes the text end in
            // "ExpirationDate0}". KeepAlive then holds the instance until the string exists.
            var str = System.String.Format("LinkshareUnlockResult {{JournalId{0}, ExpirationDate{1}}}", _journalId, _expirationDate);
            System.GC.KeepAlive(this);
            return str;
        }
    }
}
