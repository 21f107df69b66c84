/*
 * Keeps a reference count for one item id, starting at one on creation; CanDelete becomes true
 * once every Ref and the creating reference have each been matched by an Unref.
 */
namespace Pritatro.Common.RMServer
{
    class ItemInUse
    {
        int referenceCount = 1;

        public ItemInUse(string id)
        {
            Id = id;
            referenceCount = 1;
        }

        public string Id { get; set; }

        public void Ref()
        {
            referenceCount++;
        }

        public void Unref()
        {
            referenceCount--;
        }

        public bool CanDelete
        {
            get
            {
                return referenceCount == 0;
            }
        }
    }
}
