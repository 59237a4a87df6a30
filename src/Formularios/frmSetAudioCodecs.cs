/*
 * Lets the user choose which audio and video codecs the telephone form enables, by mapping each
 * check box to a slot of the telephone's Codecs or VideoCodecs arrays through the number in its
 * Tag. Load checks the boxes whose slot holds 1. Accept writes 1 or 0 back into every tagged slot
 * and closes, and Cancel closes without writing. The telephone reference must be set before the
 * form loads, through the two-argument constructor or the Telephone property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoftPhone.Formularios
{
    public partial class frmSetAudioCodecs : Form
    {
        #region Variables
        private int language;
        private frmTelephone telephone;
        #endregion

        #region Propiedades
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

        public frmTelephone Telephone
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
        #endregion

        /// <summary>
        /// Leaves telephone null; Load reads telephone.Codecs, so the Telephone property has to be
        /// assigned before the form is shown.
        /// </summary>
        public frmSetAudioCodecs()
        {
            InitializeComponent();
        }

        public frmSetAudioCodecs(int language,frmTelephone telephone)
        {
            InitializeComponent();
            this.language = language;
            this.telephone = telephone;
        }

        /// <summary>
        /// The fixed border and the disabled minimize and maximize buttons keep the window at its
        /// designer size.
        /// </summary>
        private void SetAudioCodecs_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(124, 182, 61);
            this.AutoSize = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MinimizeBox = false;
            MaximizeBox = false;
            // Only the audio group title and the two buttons are translated. For a language value
            // outside the three cases the designer's English texts stay, and the video group title
            // is never changed.
            switch (language)
            {
                case (int)sipdotnet.Resources.Languages.english:
                    groupBox1.Text = SoftPhone.Recursos_Localizables.en_res.txtAudioCodecs;
                    cmdAccept.Text = SoftPhone.Recursos_Localizables.en_res.txtAccept;
                    cmdCancel.Text = SoftPhone.Recursos_Localizables.en_res.txtCancel;
                    break;
                case (int)sipdotnet.Resources.Languages.spanish:
                    groupBox1.Text = SoftPhone.Recursos_Localizables.es_res.txtAudioCodecs;
                    cmdAccept.Text = SoftPhone.Recursos_Localizables.es_res.txtAccept;
                    cmdCancel.Text = SoftPhone.Recursos_Localizables.es_res.txtCancel;
                    break;
                case (int)sipdotnet.Resources.Languages.portuguese:
                    groupBox1.Text = SoftPhone.Recursos_Localizables.pt_res.txtAudioCodecs;
                    cmdAccept.Text = SoftPhone.Recursos_Localizables.pt_res.txtAccept;
                    cmdCancel.Text = SoftPhone.Recursos_Localizables.pt_res.txtCancel;
                    break;
            }

            // Audio tags are 0, 1, 4, 5, 6, 7, 8 and 9, so slot i is shown by the box tagged i;
            // for example Codecs[5] equal to 1 checks PCMA. Slots 2 and 3 have no box, so they are
            // neither shown nor changed. Boxes start unchecked, so only slots holding 1 need
            // handling.
            for (int i = 0; i < telephone.Codecs.Length; i++)
            {
                if (telephone.Codecs[i] == 1)
                {
                    foreach (Control ctrl in groupBox1.Controls)
                    {
                        if (Convert.ToInt32(ctrl.Tag) == i)
                        {
                            ((CheckBox)ctrl).Checked = true;
                        }
                    }
                }
            }


            // Video tags are offset by 100, so VP8 with Tag 100 maps to VideoCodecs[0] and H264
            // with Tag 101 maps to VideoCodecs[1].
            for (int i = 0; i < telephone.VideoCodecs.Length; i++)
            {
                if (telephone.VideoCodecs[i] == 1)
                {
                    foreach (Control ctrl in groupBox2.Controls)
                    {
                        if (Convert.ToInt32(ctrl.Tag) - 100 == i)
                        {
                            ((CheckBox)ctrl).Checked = true;
                        }
                    }
                }
            }
            // Flat buttons in a darker green, with the border set to the form's background color
            // so it blends in.
            cmdAccept.BackColor = Color.FromArgb(90, 145, 45);
            cmdAccept.ForeColor = Color.White;
            cmdAccept.FlatStyle = FlatStyle.Flat;
            cmdAccept.FlatAppearance.BorderColor = Color.FromArgb(124, 182, 61);

            cmdCancel.BackColor = Color.FromArgb(90, 145, 45);
            cmdCancel.ForeColor = Color.White;
            cmdCancel.FlatStyle = FlatStyle.Flat;
            cmdCancel.FlatAppearance.BorderColor = Color.FromArgb(124, 182, 61);
        }

        /// <summary>
        /// Closes without touching the telephone's arrays, so any changes to the boxes are dropped.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Every box in both groups is written, so Codecs needs at least 10 slots and VideoCodecs
        /// at least 2 or the indexing throws. The casts rely on both group boxes holding only check
        /// boxes. Values go straight into the arrays read from telephone.
        /// </summary>
        private void cmdAccept_Click(object sender, EventArgs e)
        {
            foreach (Control ctrl in groupBox1.Controls)
            {
                if (((CheckBox)ctrl).Checked)
                {
                    telephone.Codecs[Convert.ToInt32(((CheckBox)ctrl).Tag)] = 1; //Ponemos las opciones en 1 en el codec que se le pase.
                }
                else if (!((CheckBox)ctrl).Checked)
                {
                    telephone.Codecs[Convert.ToInt32(((CheckBox)ctrl).Tag)] = 0; //Ponemos las opciones en 0 en el codec que se le pase.
                }
            }

            foreach (Control ctrl in groupBox2.Controls)
            {
                if (((CheckBox)ctrl).Checked)
                {
                    telephone.VideoCodecs[Convert.ToInt32(((CheckBox)ctrl).Tag) - 100] = 1; //Ponemos las opciones en 1 en el codec que se le pase.
                }
                else if (!((CheckBox)ctrl).Checked)
                {
                    telephone.VideoCodecs[Convert.ToInt32(((CheckBox)ctrl).Tag) - 100] = 0; //Ponemos las opciones en 0 en el codec que se le pase.
                }
            }

            Close();
        }
    }
}
