/*
 * Stacks one ModuleInfo gas selector for each channel of a PCM module, each placed 4 pixels below
 * the one before, and sizes itself to the stack. The module is kept in Tag, and Extract writes
 * each selector's gas back to the channel with the same index. Changes in any selector are passed
 * upward through comp_StateChanged.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Configuration of one PCM module: a ModuleInfo (gas choice) per channel, stacked like
    /// ModAPCInfo's.
    /// </summary>
    public class ModPCMInfo : GCComponentEditor
    {
        private readonly ModuleInfo[] m_channels;

        public ModPCMInfo(GCPcmInlet module)
        {
            this.Tag = module;
            this.Name = "ModPCMInfo";
            this.AutoSize = false;
            // Only the first selector gets the module name; sWaypoint is emptied after channel 0,
            // so later channels show no name.
            string sWaypoint = module.Name;
            m_channels = new ModuleInfo[module.NumberOfChannels];
            for (int i = 0; i < m_channels.Length; i++)
            {
                m_channels[i] = new ModuleInfo(sWaypoint, module.ChannelName(i), module.Gas(i));
                this.Controls.Add(m_channels[i]);
                if (i > 0)
                {
                    m_channels[i].Top = m_channels[i - 1].Bottom + 4;
                    m_channels[i].BringToFront();
                }
                else
                    sWaypoint = string.Empty;
                m_channels[i].StateChanged += new EventHandler<EventArgs>(comp_StateChanged);
            }
            this.Width = m_channels[0].Width;
            // The height is the last selector's bottom plus the same 4-pixel gap; for example, two
            // selectors 50 high end at 104, giving 108.
            this.Height = 4 + m_channels[m_channels.Length - 1].Bottom;
        }

        /// <summary>
        /// Writes each channel's gas back to the module's configuration.
        /// </summary>
        public override void Extract()
        {
            // Tag holds the module given to the constructor; if it is not a GCPcmInlet, nothing is
            // written.
            GCPcmInlet module = Tag as GCPcmInlet;
            if (module == null)
                return;
            for (int i = 0; i < m_channels.Length; i++)
            {
                module.SetGas(m_channels[i].GasSelected, i);
            }
        }
    }
}
