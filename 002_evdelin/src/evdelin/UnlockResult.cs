/*
 * Immutable pair of two journal Uuids, one for the user root and one for the shared root, carried
 * by an UnlockTransaction result.
 */
using System;

namespace evdelin {
    [Serializable]
    public class UnlockResult {
        private Uuid _userRootJournalId;
        private Uuid _sharedRootJournalId;
        public Uuid UserRootJournalId {
            get { return _userRootJournalId; }
        }
        public Uuid SharedRootJournalId {
            get { return _sharedRootJournalId; }
        }
        /// <summary>
        /// Both Uuids are stored exactly as passed, with no check that they differ.
        /// </summary>
        public UnlockResult(Uuid userRootJournalId, Uuid sharedRootJournalId) {
            _userRootJournalId = userRootJournalId;
            _sharedRootJournalId = sharedRootJournalId;
        }
        public override string ToString() {
            // Gives text such as "UnlockResult {UserRootJournalId..., SharedRootJournalId...}",
            // with each Uuid printed through its own ToString and no separator after the name.
            var str = string.Format("UnlockResult {{UserRootJournalId{0}, SharedRootJournalId{1}}}", _userRootJournalId, _sharedRootJournalId);
            GC.KeepAlive(this);
            return str;
        }
    }
}
