/*
 * Bundles what is known about a link share: the link secret bytes, a numeric expiration date and
 * secure code bytes, all fixed when the object is built.
 */
#nullable disable

namespace ralveria {
    [System.Serializable()]
    public class LinkshareInfo {
        private byte[] _linkSecret;
        private long _expirationDate;
        private byte[] _secureCode;
        public byte[] LinkSecret {
            get {
                return _linkSecret;
            }
        }
        public long ExpirationDate {
            get {
                return this._expirationDate;
            }
        }
        public byte[] SecureCode {
            get {
                return _secureCode;
            }
        }
        public LinkshareInfo(byte[] linkSecret, long expirationDate, byte[] secureCode) {
            // Both arrays are kept by reference, so this object and the caller share them and a
            // later write by either side is visible to both.
            this._linkSecret = linkSecret;
            this._expirationDate = expirationDate;
            this._secureCode = secureCode;
        }
        public override string ToString() {
            // The arrays print as System.Byte[], or as empty text when null, so ToString never
            // shows their bytes.
            var str = System.String.Format("LinkshareInfo {{LinkSecret{0}, ExpirationDate{1}, SecureCode{2}}}", _linkSecret, _expirationDate, _secureCode);
            System.GC.KeepAlive(this);
            return str;
        }
    }
}
