/*
 * Immutable pair of linkshare secret bytes and secure code bytes, the value a
 * LinkshareProtectionTransaction produces.
 */
using System;

namespace evdelin {
    [Serializable]
    public class LinkshareProtection {
        private byte[] _linkSecret;
        private byte[] _secureCode;
        public byte[] LinkSecret {
            get { return _linkSecret; }
        }
        public byte[] SecureCode {
            get { return _secureCode; }
        }
        /// <summary>
        /// Both arrays are stored by reference, and null is accepted unchanged.
        /// </summary>
        public LinkshareProtection(byte[] linkSecret, byte[] secureCode) {
            _linkSecret = linkSecret;
            _secureCode = secureCode;
        }
        public override string ToString() {
            // Each array formats as System.Byte[], so the secret contents never reach the string.
            var str = string.Format("LinkshareProtection {{LinkSecret{0}, SecureCode{1}}}", _linkSecret, _secureCode);
            GC.KeepAlive(this);
            return str;
        }
    }
}
