/*
 * Immutable record pairing a linkshare's Uuid with its secret bytes, the value a
 * LinkshareCreationTransaction result carries.
 */
using System;

namespace evdelin {
    [Serializable]
    public class LinkshareCreationResult {
        private Uuid _linkshareId;
        private byte[] _linkSecret;
        public Uuid LinkshareId {
            get { return _linkshareId; }
        }
        public byte[] LinkSecret {
            get { return _linkSecret; }
        }
        /// <summary>
        /// The array is kept by reference, not copied, so later changes by the caller show through
        /// LinkSecret.
        /// </summary>
        public LinkshareCreationResult(Uuid linkshareId, byte[] linkSecret) {
            _linkshareId = linkshareId;
            _linkSecret = linkSecret;
        }
        public override string ToString() {
            // Gives text such as "LinkshareCreationResult {LinkshareId...,
            // LinkSecretSystem.Byte[]}": no separator follows a name, and a byte array prints as
            // its type name.
            var str = string.Format("LinkshareCreationResult {{LinkshareId{0}, LinkSecret{1}}}", _linkshareId, _linkSecret);
            GC.KeepAlive(this);
            return str;
        }
    }
}
