/*
 * Holds one BelrorexNode reference, set by the constructor and readable or replaceable through
 * Node.
 */
namespace BridaNo
{
    public class DragData
    {
        private BelrorexNode m_Node;
        public BelrorexNode Node
        {
            get { return m_Node; }
            set { m_Node = value; }
        }
        public DragData(BelrorexNode node)
        {
            Node = node;
        }
    }
}
