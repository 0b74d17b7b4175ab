/*
 * Carries the result of creating a link share: its Uuid and the link secret bytes, both fixed at
 * construction.
 */
#nullable disable

namespace ralveria {
    [System.Serializable()]
    public class LinkshareCreationResult {
        private ralveria.Uuid _linkshareId;
        private byte[] _linkSecret;
        public ralveria.Uuid LinkshareId {
            get {
                return _linkshareId;
            }
        }
        public byte[] LinkSecret {
            get {
                return _linkSecret;
            }
        }
        public LinkshareCreationResult(ralveria.Uuid linkshareId, byte[] linkSecret) {
            this._linkshareId = linkshareId;
            // The array is stored by reference, not copied, so later changes by the caller show
            // through LinkSecret.
            this._linkSecret = linkSecret;
        }
        public override string ToString() {
            // A byte array formats as its type name, so the secret's contents are not printed.
            var str = System.String.Format("LinkshareCreationResult {{LinkshareId{0}, LinkSecret{1}}}", _linkshareId, _linkSecret);
            System.GC.KeepAlive(this);
            return str;
        }
    }
}
