// Stand-in for DevExpress (not served by any registry), written from the product's callers only.
// DevExpress.XtraNavBar: a side menu of groups and their items, over a WinForms tree view.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>Groups are the top nodes, their items the nodes below them.</summary>
    public class NavBarControl : TreeView
    {
        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
        }

        public NavBarGroupCollection Groups { get; }

        /// <summary>Raised when an item (not a group) is chosen.</summary>
        public event NavBarLinkEventHandler LinkClicked;

        /// <summary>
        /// Links are raised on tree selection in this stub, so clicking the item already selected
        /// raises nothing, while the DevExpress event follows each click on a link.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (e.Node is NavBarItem item)
            {
                LinkClicked?.Invoke(this, new NavBarLinkEventArgs(new NavBarItemLink(item)));
            }
        }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : System.EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; }
    }

    /// <summary>An item's place in a group.</summary>
    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            Item = item;
        }

        public NavBarItem Item { get; }
    }

    public class NavBarGroupCollection : Collection<NavBarGroup>
    {
        private readonly NavBarControl owner;

        internal NavBarGroupCollection(NavBarControl owner)
        {
            this.owner = owner;
        }

        public new NavBarGroup Add(NavBarGroup group)
        {
            base.Add(group);
            return group;
        }

        /// <summary>
        /// Only insertion reaches the tree in this stub; removing or clearing groups leaves their
        /// nodes on the control, unlike DevExpress.
        /// </summary>
        protected override void InsertItem(int index, NavBarGroup item)
        {
            base.InsertItem(index, item);
            owner.Nodes.Insert(index, item);
        }
    }

    public class NavBarGroup : TreeNode
    {
        public NavBarGroup(string caption) : base(caption)
        {
            ItemLinks = new NavBarItemLinkCollection(this);
        }

        public NavBarItemLinkCollection ItemLinks { get; }

        public int LargeImageIndex
        {
            get { return ImageIndex; }
            set { ImageIndex = value; }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }
    }

    public class NavBarItemLinkCollection
    {
        private readonly NavBarGroup group;

        internal NavBarItemLinkCollection(NavBarGroup group)
        {
            this.group = group;
        }

        public void Add(NavBarItem item)
        {
            group.Nodes.Add(item);
        }
    }

    public class NavBarItem : TreeNode
    {
        public NavBarItem(string caption) : base(caption)
        {
        }

        public int SmallImageIndex
        {
            get { return ImageIndex; }
            set { ImageIndex = value; }
        }
    }
}
