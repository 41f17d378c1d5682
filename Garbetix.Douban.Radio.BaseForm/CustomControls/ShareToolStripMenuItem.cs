/*
 * A menu item that shows each added sharer as a sub-item and runs the sharer's Share when that
 * sub-item is clicked. The sharer's PreShare and PostShare events change the sub-item's text and
 * enabled state while a share runs. A name-keyed dictionary links each sharer to its sub-item so
 * Remove can find it, so a sharer must be added before it is removed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Garbetix.Douban.Radio.Share;
using System.ComponentModel;

namespace Garbetix.Douban.Radio.BaseForm.CustomControls
{
    public  class ShareToolStripMenuItem : ToolStripMenuItem, IShareContainer
    {
        /// <summary>
        /// Keys are sharer names, so two sharers with the same Name cannot both be added.
        /// </summary>
        private readonly Dictionary<string, ToolStripMenuItem> _shareItems = new Dictionary<string, ToolStripMenuItem>();

        public ShareToolStripMenuItem() : base()
        {
            this.InitializeComponent();
        }

        public void Add(global::Garbetix.Douban.Radio.Share.ISharer share)
        {
            System.Windows.Forms.ToolStripMenuItem shareItem = new ToolStripMenuItem(share.Name);
            shareItem.Tag = share;
            shareItem.CheckOnClick = false;
            shareItem.Click += this.shareItem_Click;
            this.DropDownItems.Add(shareItem);
            // Dictionary.Add throws ArgumentException on a duplicate name, after the sub-item is
            // already in DropDownItems.
            _shareItems.Add(share.Name, shareItem);

            // Disabling the sub-item stops it from being clicked again until PostShare fires.
            share.PreShare += delegate 
            {
                shareItem.Text = StringResource.Share_Sharing;
                shareItem.Enabled = false;
            
            };
            // Restores the sub-item, and shows a failure message only when the share failed and
            // ErrorAlert is set.
            share.PostShare += delegate(object sender, RunWorkerCompletedEventArgs e)
            {
               
                    shareItem.Text = share.Name;
                    shareItem.Enabled = true;
                    if (e.Error != null && share.ErrorAlert)
                    {
                        MessageBox.Show(String.Format(StringResource.Share_ShareFailed, share.Name, e.Error.Message));
                    }
                    
                
            };
        }

        public void Remove(global::Garbetix.Douban.Radio.Share.ISharer share)
        {
            // The indexer throws KeyNotFoundException if this sharer's name was never added.
            this.DropDownItems.Remove(this._shareItems[share.Name]);
            this._shareItems.Remove(share.Name);
        }

        private void shareItem_Click(object sender, EventArgs e)
        {
            var shareItem = sender as ToolStripMenuItem;
            if (shareItem != null)
            {
                // Tag holds the sharer that Add stored on this sub-item.
                ISharer share = shareItem.Tag as ISharer;
                if (share != null)
                    share.Share();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        private System.ComponentModel.IContainer components = null;
    }
}
