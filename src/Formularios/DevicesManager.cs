using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sipdotnet;
using SoftPhone.Recursos_Localizables;

namespace SoftPhone.Formularios
{
    /// <summary>
    /// Chooses the speakers, the microphone and the device that rings. The devices are read from
    /// and applied through the Owner, which must be the phone window (IForm) before Show.
    /// </summary>
    public partial class DevicesManager : Form
    {
        private int language;

        public DevicesManager(int language)
        {
            InitializeComponent();
            this.language = language;
        }

        private void DevicesManager_Load(object sender, EventArgs e)
        {
            // Any other value keeps the English texts set in the designer.
            switch (language)
            {
                case (int)Resources.Languages.english:
                    this.Text = en_res.txtDevices;
                    lblSpeakers.Text = en_res.txtSpeakers;
                    lblMicrophones.Text = en_res.txtMIcrophones;
                    lblRing.Text = en_res.txtRing;
                    cmdAccept.Text = en_res.txtAccept;
                    cmdCancel.Text = en_res.txtCancel;
                    break;
                case (int)Resources.Languages.spanish:
                    this.Text = es_res.txtDevices;
                    lblSpeakers.Text = es_res.txtSpeakers;
                    lblMicrophones.Text = es_res.txtMIcrophones;
                    lblRing.Text = es_res.txtRing;
                    cmdAccept.Text = es_res.txtAccept;
                    cmdCancel.Text = es_res.txtCancel;
                    break;
                case (int)Resources.Languages.portuguese:
                    this.Text = pt_res.txtDevices;
                    lblSpeakers.Text = pt_res.txtSpeakers;
                    lblMicrophones.Text = pt_res.txtMIcrophones;
                    lblRing.Text = pt_res.txtRing;
                    cmdAccept.Text = pt_res.txtAccept;
                    cmdCancel.Text = pt_res.txtCancel;
                    break;
            }

            var telephone = (IForm)Owner;
            // The ringing device is a playback device, so it is chosen among the speakers.
            FillDevices(cbSpeakers, telephone.GetAvailablesSpeakers(), telephone.GetSelectedSpeaker());
            FillDevices(cbMicrophones, telephone.GetAvailableMicrophones(), telephone.GetSelectedMicrophone());
            FillDevices(cbRing, telephone.GetAvailablesSpeakers(), telephone.GetDeviceRinging());
        }

        /// <summary>
        /// Lists the devices by name and selects the one with the same Id as the current choice.
        /// </summary>
        private void FillDevices(ComboBox comboBox, List<Devices> devices, Devices selected)
        {
            foreach (var device in devices)
            {
                comboBox.Items.Add(device);
                if (selected != null && device.Id == selected.Id)
                {
                    comboBox.SelectedItem = device;
                }
            }
        }

        /// <summary>
        /// A list left with nothing selected keeps its current device.
        /// </summary>
        private void cmdAccept_Click(object sender, EventArgs e)
        {
            var telephone = (IForm)Owner;
            if (cbSpeakers.SelectedItem is Devices speaker)
            {
                telephone.SetSpeakers(speaker.Id);
            }
            if (cbMicrophones.SelectedItem is Devices microphone)
            {
                telephone.SetCaptureDevice(microphone.Id);
            }
            if (cbRing.SelectedItem is Devices ring)
            {
                telephone.SetDeviceRinging(ring.Id);
            }
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
