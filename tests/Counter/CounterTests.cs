/*
 * Tests the counter library through the alias counter and its Utilities, which turn a
 * four-character counter ID to and from a uint. They also test the counter tab of the method
 * editor against a GC served by GCConfigFixture. The tab test writes a counter configuration and a
 * method to the fixture's client, then loads the tab by assembly file name on the UI thread. It
 * changes two check boxes and extracts them into the method, then reads the stored method back to
 * check which counters are enabled.
 */
extern alias counter;
using System;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;
using Tests.GCConfig;
using Xunit;
using Utilities = counter::Utilities;

namespace Tests.Counter
{
    /// <summary>
    /// Shares a collection with the other GC model window tests so they never run in parallel.
    /// </summary>
    [Collection("GCModel windows")]
    public class CounterTests : IClassFixture<GCConfigFixture>
    {
        /// <summary>
        /// The fixture is shared by the class's tests; the configuration and method set on its
        /// client here stay for later tests.
        /// </summary>
        readonly GCConfigFixture fx;

        public CounterTests(GCConfigFixture fx)
        {
            this.fx = fx;
        }

        [Fact]
        public void CounterIdsEncodeOneByteACharacterAndSmallIdsDecodeAsDigits()
        {
            // Each character takes one byte, the first in the most significant byte.
            Assert.Equal(0x49465350u, Utilities.EncodeCounterID("IFSP"));
            Assert.Equal("IFSP", Utilities.DecodeCounterID(0x49465350u));
            // IDs up to 9999 decode as four zero-padded decimal digits.
            Assert.Equal("0042", Utilities.DecodeCounterID(42));
            Assert.Equal("9999", Utilities.DecodeCounterID(9999));
            // From 10000 the bytes are decoded as characters again: 10000 is 0x00002710, giving
            // two NULs, then 0x27 and 0x10.
            Assert.Equal("\0\0'\u0010", Utilities.DecodeCounterID(10000));
            // A three-character ID cannot fill the four bytes, so encoding it throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => Utilities.EncodeCounterID("IFS"));
        }

        [Fact]
        public void CounterTabListsTheRealCountersAndEnablingOneGoesWithTheMethod()
        {
            uint septum = Utilities.EncodeCounterID("IFSP"), liner = Utilities.EncodeCounterID("IFLN"), column = Utilities.EncodeCounterID("C1IC");
            // Three counters of type Real and one of type Status with a numeric ID; only the Real
            // ones are expected on the tab.
            fx.Client.SetCounterConfiguration(new[]
            {
                new CounterInfo { ID = septum, Type = CounterTypeID.Real },
                new CounterInfo { ID = 42, Type = CounterTypeID.Status },
                new CounterInfo { ID = liner, Type = CounterTypeID.Real },
                new CounterInfo { ID = column, Type = CounterTypeID.Real },
            });
            GasChromatograph gc = fx.Load();
            gc.Counter.Method = new[]
            {
                new CounterEnable { ID = septum, Enabled = false },
                new CounterEnable { ID = 42, Enabled = true },
                new CounterEnable { ID = liner, Enabled = true },
                new CounterEnable { ID = column, Enabled = false },
            };
            // Stores the method so the GC loaded on the UI thread starts from these enable flags.
            fx.Client.SetMethod(gc.ContextualMethod.method);

            Ui.Run(() =>
            {
                GasChromatograph loaded = fx.Load();
                // Loaded by file name, as MethodEditor.LoadEditorTabs does with the default Editors list.
                UserControl tab = MethodEditor.CreateEditorControl("AgGC7890Counter.dll", "Agilent.Analytical.GC7890.CounterMethodEditor");
                // On failure the message names the assembly location, where the tab's DLL is
                // looked for.
                Assert.True(tab != null, typeof(MethodEditor).Assembly.Location);
                IGCComponentEditor editor = (IGCComponentEditor)tab;
                editor.GC = loaded;
                Assert.Equal("Counters", editor.Label);
                CheckedListBox list = Ui.Field<CheckedListBox>(tab, "counterList");
                // The Status counter 42 is left out, and the order follows the configuration.
                Assert.Equal(new object[] { "Front inlet: septum", "Front inlet: liner", "Column 1: injections" }, new System.Collections.ArrayList(list.Items).ToArray());
                // The check marks follow the method: septum off, liner on, column off.
                Assert.Equal(new[] { false, true, false }, new[] { list.GetItemChecked(0), list.GetItemChecked(1), list.GetItemChecked(2) });

                list.SetItemChecked(0, true);
                list.SetItemChecked(1, false);
                // Extract writes the check marks back into loaded's method, which is then stored
                // through the client.
                editor.Extract();
                fx.Client.SetMethod(loaded.ContextualMethod.method);
            });

            CounterEnable[] back = fx.Client.GetMethod(null).GC.Counter;
            // Septum is now on and liner off; counter 42 keeps its true although the tab never
            // showed it; column stays off.
            Assert.Equal(new[] { true, true, false, false }, Array.ConvertAll(back, c => c.Enabled));
            Assert.Equal(septum, back[0].ID);
        }
    }
}
