using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// This clas gives a user the ability to configure and use the APC module
    /// Uses instances of the ModuleInfo class to represent each channel. 
    /// </summary>
    public class ModAPCInfo : GCComponentEditor
    {
        private System.ComponentModel.IContainer components;
        private ModuleInfo[] m_channels = null;                        

        /// <summary>
        /// Free Workspace and the IContainer Components associated with 
        /// this instance
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                Tag = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize Variables, Controls, and container used for this Instance
        /// This is required by the Designer.  do not alter this method.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModAPCInfo));
            this.SuspendLayout();
            // 
            // ModAPC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ModAPCInfo";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initializes the designer generated controls
        /// </summary>
        private ModAPCInfo()
        {
            this.InitializeComponent();            
        }

        /// <summary>
        /// Initializes controls on this form, then
        /// creates a ModuleInfo control for each channel of the module
        /// and stacks them on this form
        /// </summary>
        public ModAPCInfo(GCApcInlet module) : this()
        {
            this.Tag = module;

            // Only the first channel's editor gets the module name; it is cleared after the first
            // pass, so later channels get an empty string.
            string sWaypoint = Utility.APCModuleName(module.Id);
            m_channels = new ModuleInfo[module.NumberOfChannels];
            for (int i = 0; i < m_channels.Length; i++)
            {
                m_channels[i] = new ModuleInfo(sWaypoint, module.ChannelName(i), module.Gas(i));
                this.Controls.Add(m_channels[i]);
                if (i > 0)
                {
                    // Each channel sits 4 px below the one before it.
                    m_channels[i].Top = m_channels[i - 1].Bottom + 4;
                    m_channels[i].BringToFront();
                }
                else
                    sWaypoint = string.Empty;
                m_channels[i].StateChanged += new EventHandler<EventArgs>(comp_StateChanged);
            }
            // Makes the form tall enough for the last channel plus a 4 px margin. At least one
            // channel is assumed; with none, index -1 throws.
            this.Height = 4 + m_channels[m_channels.Length - 1].Bottom;
        }

        /// <summary>
        /// Take values from this component editor, and tell the underlying model object
        /// to save them -- make model object reflect what is in this component editor
        /// </summary>
        public override void Extract()
        {
            // Tag is the module from the constructor. Dispose sets it to null, and after that
            // Extract writes nothing.
            GCApcInlet module = Tag as GCApcInlet;
            if (module == null)
                return;
            
            for (int i = 0; i < m_channels.Length; i++)
            {
                // Editor i maps to gas index i because the editors were built in channel order.
                module.SetGas(m_channels[i].GasSelected, i);
            }
        }
    }
}
