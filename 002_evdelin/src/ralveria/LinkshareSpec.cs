#nullable disable

namespace ralveria {
    /// <summary>
    /// Input for creating a link: expiry plus an optional secure code. The array is stored as
    /// passed.
    /// </summary>
    [System.Serializable()]
    public class LinkshareSpec {
        private long _expirationDate;
        private byte[] _secureCode;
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
        public LinkshareSpec(long expirationDate, byte[] secureCode) {
            this._expirationDate = expirationDate;
            this._secureCode = secureCode;
        }
        public override string ToString() {
            long __cs_tmpExpirationDate = _expirationDate;
            byte[] __cs_tmpSecureCode = _secureCode;
            // Arrays format as their type name, so the code's bytes are not printed.
            string __cs_retString = System.String.Format("LinkshareSpec {{ExpirationDate{0}, SecureCode{1}}}", __cs_tmpExpirationDate, __cs_tmpSecureCode);
            System.GC.KeepAlive(this);
            return __cs_retString;
        }
    }
}
