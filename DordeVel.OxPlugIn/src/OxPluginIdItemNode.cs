/*
 * Pairs one plug-in command node with a newly created menu item of type TItem placed under a
 * parent, and ties their lifetimes together. Disposing either the node or the menu item disposes
 * this wrapper, and disposing the wrapper disposes the menu item. Subclasses place and fill the
 * item in DoSetNode.
 */
using System;
using System.ComponentModel;
using IxdeNia.Sys.Interfaces;
using Ox.Sys;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace DordeVel.OxPlugIn
{
    [Serializable]
    internal abstract class OxPluginIdItemNode<T, TItem>: OxObject
        where T : IComponent
        where TItem : IComponent, new()
    {

        #region field

        private IOxCommandIdNode node;
        private T parent;
        private TItem _MenuItem;
        #endregion
        #region function

        /// <summary>
        /// Called from the base constructor after Node and ContainerNode are set, before any
        /// subclass constructor body runs.
        /// </summary>
        protected abstract void DoSetNode(IOxCommandIdNode Node);
        #endregion

        protected override void ExpliciteDispose()
        {
            try
            {
                // The item is already null if it was disposed elsewhere and cleared by
                // _MenuItem_Disposed.
                if (this._MenuItem != null)
                {
                    this._MenuItem.Dispose();
                    this._MenuItem = default(TItem);
                }
                this.node = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #region property

        public IOxCommandIdNode Node
        {
            get { return this.node; }
        }

        public T Parent
        {
            get { return this.parent; }
        }

        public TItem ContainerNode
        {
            get { return this._MenuItem; }
        }
        #endregion

        /// <summary>
        /// DoSetNode reads Node and ContainerNode, so both are assigned and hooked before it runs.
        /// </summary>
        public OxPluginIdItemNode(T parent, IOxCommandIdNode node)
        {
            this.parent = parent;
            this._MenuItem = new TItem();
            this._MenuItem.Disposed += new EventHandler(_MenuItem_Disposed);
            this.node = node;
            this.node.Disposed += new EventHandler(node_Disposed);
            DoSetNode(this.node);
        }

        #region event

        /// <summary>
        /// A menu item disposed from outside is unhooked and its reference dropped first, so
        /// ExpliciteDispose does not dispose it again.
        /// </summary>
        private void _MenuItem_Disposed(object sender, EventArgs e)
        {
            this._MenuItem.Disposed -= new EventHandler(_MenuItem_Disposed);
            this._MenuItem = default(TItem);
            this.Dispose();
        }

        private void node_Disposed(object sender, EventArgs e)
        {
            this.Dispose();
        } 
        #endregion
    }
}
