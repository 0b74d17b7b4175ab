/*
 * Holds one deleted node record: a Node reference, a DeletedAt number and a DeletionType. All
 * three are set once in the constructor, read back through getters, and shown by ToString.
 */
#nullable disable

namespace ralveria {
    [System.Serializable()]
    public class DeletedNode {
        private ralveria.Node _node;
        private long _deletedAt;
        private ralveria.DeletionType _deletionType;
        public ralveria.Node Node {
            get {
                return _node;
            }
        }
        public long DeletedAt {
            get {
                return this._deletedAt;
            }
        }
        public ralveria.DeletionType DeletionType {
            get {
                return _deletionType;
            }
        }
        /// <summary>
        /// Stores the arguments as given; nothing checks them, so a null node is accepted.
        /// </summary>
        public DeletedNode(ralveria.Node node, long deletedAt, ralveria.DeletionType deletionType) {
            this._node = node;
            this._deletedAt = deletedAt;
            this._deletionType = deletionType;
        }
        public override string ToString() {
            // Doubled braces print literal braces, and each label runs straight into its value, so
            // a DeletedAt of 42 appears as "DeletedAt42".
            var str = System.String.Format("DeletedNode {{Node{0}, DeletedAt{1}, DeletionType{2}}}", _node, _deletedAt, _deletionType);
            // Keeps this instance reachable until the string has been built.
            System.GC.KeepAlive(this);
            return str;
        }
    }
}
