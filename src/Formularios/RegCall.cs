/*
 * Shows a list of call records in a list view and lets the user redial one of them. The
 * constructor stores the records, and the Load handler builds columns for the chosen language. It
 * then turns each successful or missed record into a row with a direction icon. A double-click on
 * a row passes its first column to the Telephone form and closes this one. Telephone and Language
 * are plain properties the caller has to set before the form is shown, because Load and the
 * double-click handler read them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sipdotnet;
using SoftPhone;
using LinphoneWrapper.Enums;

namespace SoftPhone.Formularios
{
    public partial class RegCall : Form
    {

        #region Variables
        private List<CallLog> listLogs;
        private Form telephone;
        /// <summary>
        /// Compared against the Resources.Languages values in Load; as an int field it is 0 until
        /// assigned.
        /// </summary>
        private int language;
        #endregion

        #region Propiedades
        public List<CallLog> ListLogs
        {
            get
            {
                return listLogs;
            }
            set
            {
                listLogs = value;
            }
        }
        public Form Telephone
        {
            get
            {
                return telephone;
            }

            set
            {
                telephone = value;
            }
        }
        public int Language
        {
            get
            {
                return language;
            }

            set
            {
                language = value;
            }
        }
        #endregion

        /// <summary>
        /// The list is stored before InitializeComponent but only read in Load, so it must be
        /// non-null by the time the form loads or the foreach there throws; an empty list simply
        /// gives an empty view.
        /// </summary>
        public RegCall(List<CallLog> callLogs)
        {
            ListLogs = callLogs;
            InitializeComponent();
        }

        private void RegCall_Load(object sender, EventArgs e)
        {
            lvRegist.BackColor = Color.FromArgb(216, 233, 197);
            this.BackColor = Color.FromArgb(124, 182, 61);
            // Replaces the List view set in the designer; Details is the view that shows the three
            // columns added below.
            lvRegist.View = View.Details; //Configuracion ListView
            lvRegist.LabelEdit = false;
            lvRegist.LabelWrap = true;
            lvRegist.AllowColumnReorder = false;
            lvRegist.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
            lvRegist.FullRowSelect = true;  //Me selecciona el item completo no solo una columna, con el full row select
            lvRegist.GridLines = false;
            // Adds columns 120, 180 and 100 pixels wide, 400 in total, which fit in the
            // 423-pixel-wide list view. A Language value that matches none of the three cases adds
            // no columns, and then the Columns[1] access below throws.
            switch (Language)
            {
                case (int)Resources.Languages.english:
                    lvRegist.Columns.Add("Number", 120, HorizontalAlignment.Left);
                    lvRegist.Columns.Add("Date", 180, HorizontalAlignment.Right);
                    lvRegist.Columns.Add("Duration", 100, HorizontalAlignment.Right);
                    break;
                case (int)Resources.Languages.spanish:
                    lvRegist.Columns.Add("Número", 120, HorizontalAlignment.Left);
                    lvRegist.Columns.Add("Fecha", 180, HorizontalAlignment.Right);
                    lvRegist.Columns.Add("Dirección", 100, HorizontalAlignment.Right);
                    break;
                case (int)Resources.Languages.portuguese:
                    lvRegist.Columns.Add("Número", 120, HorizontalAlignment.Left);
                    lvRegist.Columns.Add("Data", 180, HorizontalAlignment.Right);
                    lvRegist.Columns.Add("Endereço", 100, HorizontalAlignment.Right);
                    break;
            }
            // Columns 1 and 2 are added right-aligned and are switched to left alignment here.
            lvRegist.Columns[1].TextAlign = HorizontalAlignment.Left;
            lvRegist.Columns[2].TextAlign = HorizontalAlignment.Left;
            // Attaches the image list so that the image keys given to each item resolve to icons;
            // they match the names set with SetKeyName in the designer.
            lvRegist.SmallImageList = imageListCall;


            // Records are shown in list order. A successful call gets a row only when its
            // direction is incoming or outgoing, and a record whose status is neither success nor
            // missed is skipped, so the view can hold fewer rows than ListLogs.
            foreach (CallLog registro in ListLogs)
            {
                ListViewItem item;
                if (registro.StatusCall == LinphoneCallStatus.LinphoneCallSuccess)
                {
                    if (registro.Direction == LinphoneCallDir.LinphoneCallIncoming)
                    {//Entrantes
                        item = new ListViewItem(registro.UserNameRemote, "ic_call_received_black_18dp.png"); //LLamadas recibidas
                        item.SubItems.Add(new ListViewItem.ListViewSubItem(item, registro.StartTime.ToString()));
                        // The duration cell is EndTime minus StartTime, shown with the default
                        // ToString of the result.
                        item.SubItems.Add(new ListViewItem.ListViewSubItem(item, (registro.EndTime - registro.StartTime).ToString()));
                        lvRegist.Items.Add(item);
                    }
                    else if (registro.Direction == LinphoneCallDir.LinphoneCallOutgoing)
                    {//Salientes
                        item = new ListViewItem(registro.UserNameRemote, "ic_call_made_black_18dp.png"); //LLamadas enviadas
                        item.SubItems.Add(new ListViewItem.ListViewSubItem(item, registro.StartTime.ToString()));
                        item.SubItems.Add(new ListViewItem.ListViewSubItem(item, (registro.EndTime - registro.StartTime).ToString()));
                        lvRegist.Items.Add(item);
                    }

                }
                else if (registro.StatusCall == LinphoneCallStatus.LinphoneCallMissed)
                {
                    // Missed calls get the missed icon whatever their direction.
                    item = new ListViewItem(registro.UserNameRemote, "ic_call_missed_black_18dp.png"); //Llamadas perdidas
                    item.SubItems.Add(new ListViewItem.ListViewSubItem(item, registro.StartTime.ToString()));
                    item.SubItems.Add(new ListViewItem.ListViewSubItem(item, (registro.EndTime - registro.StartTime).ToString()));
                    lvRegist.Items.Add(item);
                }
            }
        }

        private void lvRegist_DoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is off in the designer, so the count is 1 when a row is selected and 0
            // otherwise.
            if (lvRegist.SelectedItems.Count == 1) //Solo si se selecciona uun solo registro
            {
                // The first column holds the remote user name, which is handed over as the number
                // to redial. Telephone must be a frmTelephone or the casts below throw.
                ListViewItem itemSelect = lvRegist.SelectedItems[0];
                ((frmTelephone)Telephone).UriRegLogs = itemSelect.Text;
                ((frmTelephone)Telephone).ReCallOfLogs(this, e);
                // Closes only after ReCallOfLogs has returned; a double-click with no selection
                // leaves the form open.
                Close();
            }
        }
    }
}
