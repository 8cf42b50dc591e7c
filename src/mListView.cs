using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;
using SolviDor.Global;


namespace SolviDor
{
    /// <summary>
    /// Bietet einen erweiterten Listview auf Basis der Standard-Listview, 
    /// dessen Gruppen ein- und ausgeklappt werden können.
    /// </summary>
    public class mListView : ListView
    {
        /// <summary>
        /// Used to send LVM_SETGROUPINFO, which ListView and ListViewGroup offer no managed way to
        /// send.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr window, int message, int wParam, IntPtr lParam);


        public mListView() : base()
        {
        }



        // wird ausgelöst, wenn das Handle erstellt wurde.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Group state can only be set once the native handle exists, so this runs after
            // base.OnHandleCreated.
            SetGroupCollapse(GroupState.COLLAPSIBLE); //Gruppen auch einklapbar machen
        }


        /// <summary>
        /// Gruppen klappen wieder auf und neuladen
        /// </summary>
        public void Aktualisieren()
        {
            SetGroupCollapse(GroupState.COLLAPSIBLE);

        }



        public void Expand()
        {
            SetGroupCollapse(GroupState.COLLAPSIBLE);
        }

        public void Collapse()
        {
            SetGroupCollapse(GroupState.COLLAPSED | GroupState.COLLAPSIBLE);
        }

        private void SetGroupCollapse(GroupState state)
        {

            // Each group is addressed by its own id, not by its list position.
            for (int i = 0; i < Groups.Count; i++)
            {
                int id = GruppenId(Groups[i], i);
                LVGROUP oGroup = new LVGROUP();
                // cbSize must hold the marshalled size of the struct so the control reads the
                // right layout.
                oGroup.cbSize = Marshal.SizeOf(oGroup);
                oGroup.state = (int)state;
                // With only LVGF_STATE in the mask, only the state field is applied.
                oGroup.mask = ListViewGroupMask.LVGF_STATE;
                oGroup.iGroupId = id;

                oGroup.img = SolviDor.Global.Sys.GetImageListPrio().Images[0];


                IntPtr pGroup = IntPtr.Zero;
                try
                {
                    pGroup = Marshal.AllocHGlobal(oGroup.cbSize);
                    Marshal.StructureToPtr(oGroup, pGroup, false);
                    // The message reads the struct synchronously, so the buffer can be freed right
                    // after the call.
                    SendMessage(this.Handle, (int)ListViewMessages.LVM_SETGROUPINFO, id, pGroup);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                }
                finally
                {
                    // Runs even when allocation or marshalling throws; FreeHGlobal accepts
                    // IntPtr.Zero.
                    Marshal.FreeHGlobal(pGroup);
                }
            }

        }

        /// <summary>
        /// Collapses only groups whose header equals name exactly, comparing every group's header.
        /// </summary>
        public void SetGroupCollapse(string name)
        {
            GroupState state = GroupState.COLLAPSED | GroupState.COLLAPSIBLE;
            for (int i = 0; i < Groups.Count; i++)
            {
                if (Groups[i].Header == name)
                {
                    LVGROUP oGroup = new LVGROUP();
                    oGroup.cbSize = Marshal.SizeOf(oGroup);
                    oGroup.state = (int)state;
                    oGroup.mask = ListViewGroupMask.LVGF_STATE;
                    int id = GruppenId(Groups[i], i);
                    oGroup.iGroupId = id;
                    IntPtr pGroup = IntPtr.Zero;
                    try
                    {
                        pGroup = Marshal.AllocHGlobal(oGroup.cbSize);
                        Marshal.StructureToPtr(oGroup, pGroup, false);
                        SendMessage(this.Handle, (int)ListViewMessages.LVM_SETGROUPINFO, id, pGroup);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(pGroup);
                    }
                }
            }

        }

        /// <summary>
        /// Liefert die Id, unter der die Gruppe im Steuerelement geführt wird.
        /// </summary>
        private static int GruppenId(ListViewGroup gruppe, int index)
        {
            // .NET keeps the id in the internal property ID; Mono's ListViewGroup has none, and
            // there the list position is passed instead.
            PropertyInfo id = typeof(ListViewGroup).GetProperty("ID", BindingFlags.NonPublic | BindingFlags.Instance);
            return id == null ? index : (int)id.GetValue(gruppe, null);
        }

    }

    /// <summary>
    /// Win32-Struktur LVGROUP (commctrl.h), wie sie LVM_SETGROUPINFO erwartet.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LVGROUP
    {
        public int cbSize;
        public ListViewGroupMask mask;
        public IntPtr pszHeader;
        public int cchHeader;
        public IntPtr pszFooter;
        public int cchFooter;
        public int iGroupId;
        public int stateMask;
        public int state;
        public int uAlign;

        /// <summary>
        /// Win32's LVGROUP has no field for an image, so it is not stored or marshalled.
        /// </summary>
        public System.Drawing.Image img
        {
            set { }
        }
    }

    [Flags]
    public enum GroupState
    {
        COLLAPSED = 0x1,
        COLLAPSIBLE = 0x8
    }

    [Flags]
    public enum ListViewGroupMask
    {
        LVGF_STATE = 0x4
    }

    public enum ListViewMessages
    {
        LVM_SETGROUPINFO = 0x1000 + 147
    }
}
