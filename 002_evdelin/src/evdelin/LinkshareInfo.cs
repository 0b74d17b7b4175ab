/*
 * Immutable record of a linkshare's secret bytes, an expiration value and secure code bytes, the
 * value a LinkshareInfoTransaction produces.
 */
using System;

namespace evdelin {
    [Serializable]
    public class LinkshareInfo {
        private byte[] _linkSecret;
        /// <summary>
        /// Raw long stored as supplied; this class fixes no unit or epoch for it.
        /// </summary>
        private long _expirationDate;
        private byte[] _secureCode;
        public byte[] LinkSecret {
            get { return _linkSecret; }
        }
        public long ExpirationDate {
            get { return _expirationDate; }
        }
        public byte[] SecureCode {
            get { return _secureCode; }
        }
        public LinkshareInfo(byte[] linkSecret, long expirationDate, byte[] secureCode) {
            _linkSecret = linkSecret;
            _expirationDate = expirationDate;
            _secureCode = secureCode;
        }
        public override string ToString() {
            // Both byte arrays print only as System.Byte[]; with 5 as the date the text reads
            // "LinkshareInfo {LinkSecretSystem.Byte[], ExpirationDate5, SecureCodeSystem.Byte[]}".
            var str = string.Format("LinkshareInfo {{LinkSecret{0}, ExpirationDate{1}, SecureCode{2}}}", _linkSecret, _expirationDate, _secureCode);
            GC.KeepAlive(this);
            return str;
        }
    }
}
