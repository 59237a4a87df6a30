/*
 * Handles the dial panel and the text around it on the telephone form: key tones and Enter-to-dial
 * while typing, panel font and position shrinking as the number grows, and a clear button that
 * deletes one character on a click or everything when held. It also refreshes menu, line-button
 * and tooltip text when the user picks a language, shows the call-quality stars with their
 * tooltips, and sets the buttons for the paused-call state. Work started from handlers that may
 * run off the UI thread is sent through txtPanel.BeginInvoke. The key-tone volume comes from the
 * volume bar, and the codec, suggestion and about menu items open modal windows.
 */
using System;
using System.Windows.Forms;
using sipdotnet;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using System.Configuration.Install;
using System.Drawing;

namespace SoftPhone.Formularios
{
    public partial class frmTelephone : Form, IForm
    {
        #region Events

        /// <summary>
        /// Runs for each character typed into the panel: plays its tone, queues a resize of the
        /// panel for the new length, and on Enter starts a call if the current line is free.
        /// </summary>
        private void txtPanel_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // Keys.D0 to Keys.D9 equal the character codes of '0' to '9', so casting KeyChar to
            // int matches typed digits directly; '#' and '*' are compared as characters because
            // they have no Keys member of their own.
            switch ((int)e.KeyChar)
            {
                case (int)Keys.D0:
                    KeySound(Properties.Resources._0);
                    break;
                case (int)Keys.D1:
                    KeySound(Properties.Resources._1);
                    break;
                case (int)Keys.D2:
                    KeySound(Properties.Resources._2);
                    break;
                case (int)Keys.D3:
                    KeySound(Properties.Resources._3);
                    break;
                case (int)Keys.D4:
                    KeySound(Properties.Resources._4);
                    break;
                case (int)Keys.D5:
                    KeySound(Properties.Resources._5);
                    break;
                case (int)Keys.D6:
                    KeySound(Properties.Resources._6);
                    break;
                case (int)Keys.D7:
                    KeySound(Properties.Resources._7);
                    break;
                case (int)Keys.D8:
                    KeySound(Properties.Resources._8);
                    break;
                case (int)Keys.D9:
                    KeySound(Properties.Resources._9);
                    break;
                case (int)'#':
                    KeySound(Properties.Resources.p);
                    break;
                case (int)'*':
                    KeySound(Properties.Resources.s);
                    break;
                // Letters, Enter, Backspace and any other key play no tone.
                default:
                    break;
            }

            // BeginInvoke posts the resize to run after this handler returns, by which point the
            // typed character is already in the box, so TextLength includes it.
            txtPanel.BeginInvoke(new Action(() =>
                {
                    System.Drawing.Font previous = this.txtPanel.Font;
                    // Each tier moves the box down as the font gets smaller so the text stays in
                    // place; for example 13 characters falls in the 13 to 15 tier, giving 22 point
                    // at y 37. Lengths 10 and 11 match no branch, so the font and position from
                    // the previous length stay.
                    if (this.txtPanel.TextLength < 9)
                    {
                        this.txtPanel.Location = new Point(12, 24);
                        this.txtPanel.Font = new System.Drawing.Font(this.txtPanel.Font.Name, 36, this.txtPanel.Font.Style, this.txtPanel.Font.Unit);
                    }
                    else if (this.txtPanel.TextLength == 9)
                    {
                        this.txtPanel.Location = new Point(12, 30);
                        this.txtPanel.Font = new System.Drawing.Font(this.txtPanel.Font.Name, 30, this.txtPanel.Font.Style, this.txtPanel.Font.Unit);
                    }
                    else if (this.txtPanel.TextLength == 12)
                    {
                        this.txtPanel.Location = new Point(12, 34);
                        this.txtPanel.Font = new System.Drawing.Font(this.txtPanel.Font.Name, 26, this.txtPanel.Font.Style, this.txtPanel.Font.Unit);
                    }
                    else if (this.txtPanel.TextLength > 12 && this.txtPanel.TextLength <= 15)
                    {
                        this.txtPanel.Location = new Point(12, 37);
                        this.txtPanel.Font = new System.Drawing.Font(this.txtPanel.Font.Name, 22, this.txtPanel.Font.Style, this.txtPanel.Font.Unit);
                    }
                    else if (this.txtPanel.TextLength > 15 && this.txtPanel.TextLength < 18)
                    {
                        this.txtPanel.Location = new Point(12, 40);
                        this.txtPanel.Font = new System.Drawing.Font(this.txtPanel.Font.Name, 18, this.txtPanel.Font.Style, this.txtPanel.Font.Unit);
                    }
                    else if (this.txtPanel.TextLength >= 18)
                    {
                        this.txtPanel.Location = new Point(12, 42);
                        this.txtPanel.Font = new System.Drawing.Font(this.txtPanel.Font.Name, 16, this.txtPanel.Font.Style, this.txtPanel.Font.Unit);
                    }
                    // The font replaced above is no longer used by the panel.
                    if (this.txtPanel.Font != previous)
                    {
                        previous.Dispose();
                    }
                }));

            // Enter is character 13, the same value as Keys.Enter, so this checks for the Return
            // key.
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The call on the line this form is using, or null when that line has no call.
                sipdotnet.Call call = linPhone.GetCallInLineNullOrCall(this.LineNumber());

                // A new call is placed only when the line has no call and the panel holds a
                // number; Enter during a call or with an empty panel does nothing.
                if(call == null)
                    if (txtPanel.Text != string.Empty)
                        cmdCall_Click(sender, e);
            }
        }
            

        #endregion Events

        #region ToolTips

        /// <summary>
        /// Sets the hover text of the call-control buttons and the network-status picture from the
        /// string table of the current language.
        /// </summary>
        private void SetToolTips()
        {
            // Each case assigns the same twelve controls from a different table; a language value
            // outside the three cases leaves the tooltips unchanged.
            switch (this.language)
            {
                case (int)Resources.Languages.english:
                    this.toolTip1.SetToolTip(this.cmdClear, Recursos_Localizables.en_res.txtDelete);
                    this.toolTip1.SetToolTip(this.cmdResumeCall, Recursos_Localizables.en_res.txtResumeCall);
                    this.toolTip1.SetToolTip(this.cmdPauseCall, Recursos_Localizables.en_res.txtPauseCall);
                    this.toolTip1.SetToolTip(this.cmdRedirectCall, Recursos_Localizables.en_res.txtTransferCall);
                    this.toolTip1.SetToolTip(this.cmdMicDisabled, Recursos_Localizables.en_res.txtDisableMic);
                    this.toolTip1.SetToolTip(this.cmdMicEnabled, Recursos_Localizables.en_res.txtEnableMic);
                    this.toolTip1.SetToolTip(this.cmdIgnoreCall, Recursos_Localizables.en_res.txtIgnoreCall);
                    this.toolTip1.SetToolTip(this.cmdDontDisturb, Recursos_Localizables.en_res.txtDontDisturb);
                    this.toolTip1.SetToolTip(this.cmdConference, Recursos_Localizables.en_res.txtConference);
                    this.toolTip1.SetToolTip(this.cmdCancTransfer, Recursos_Localizables.en_res.txtCancelTrasnfer);
                    this.toolTip1.SetToolTip(this.cmdSendSuggestions, Recursos_Localizables.en_res.txtSendSuggestions);
                    this.toolTip1.SetToolTip(this.picQoS, Recursos_Localizables.en_res.txtNetworkStatus);
                    break;
                case (int)Resources.Languages.spanish:
                    this.toolTip1.SetToolTip(this.cmdClear, Recursos_Localizables.es_res.txtDelete);
                    this.toolTip1.SetToolTip(this.cmdResumeCall, Recursos_Localizables.es_res.txtResumeCall);
                    this.toolTip1.SetToolTip(this.cmdPauseCall, Recursos_Localizables.es_res.txtPauseCall);
                    this.toolTip1.SetToolTip(this.cmdRedirectCall, Recursos_Localizables.es_res.txtTransferCall);
                    this.toolTip1.SetToolTip(this.cmdMicDisabled, Recursos_Localizables.es_res.txtDisableMic);
                    this.toolTip1.SetToolTip(this.cmdMicEnabled, Recursos_Localizables.es_res.txtEnableMic);
                    this.toolTip1.SetToolTip(this.cmdIgnoreCall, Recursos_Localizables.es_res.txtIgnoreCall);
                    this.toolTip1.SetToolTip(this.cmdDontDisturb, Recursos_Localizables.es_res.txtDontDisturb);
                    this.toolTip1.SetToolTip(this.cmdConference, Recursos_Localizables.es_res.txtConference);
                    this.toolTip1.SetToolTip(this.cmdCancTransfer, Recursos_Localizables.es_res.txtCancelTrasnfer);
                    this.toolTip1.SetToolTip(this.cmdSendSuggestions, Recursos_Localizables.es_res.txtSendSuggestions);
                    this.toolTip1.SetToolTip(this.picQoS, Recursos_Localizables.es_res.txtNetworkStatus);
                    break;
                case (int)Resources.Languages.portuguese:
                    this.toolTip1.SetToolTip(this.cmdClear, Recursos_Localizables.pt_res.txtDelete);
                    this.toolTip1.SetToolTip(this.cmdResumeCall, Recursos_Localizables.pt_res.txtResumeCall);
                    this.toolTip1.SetToolTip(this.cmdPauseCall, Recursos_Localizables.pt_res.txtPauseCall);
                    this.toolTip1.SetToolTip(this.cmdRedirectCall, Recursos_Localizables.pt_res.txtTransferCall);
                    this.toolTip1.SetToolTip(this.cmdMicDisabled, Recursos_Localizables.pt_res.txtDisableMic);
                    this.toolTip1.SetToolTip(this.cmdMicEnabled, Recursos_Localizables.pt_res.txtEnableMic);
                    this.toolTip1.SetToolTip(this.cmdIgnoreCall, Recursos_Localizables.pt_res.txtIgnoreCall);
                    this.toolTip1.SetToolTip(this.cmdDontDisturb, Recursos_Localizables.pt_res.txtDontDisturb);
                    this.toolTip1.SetToolTip(this.cmdConference, Recursos_Localizables.pt_res.txtConference);
                    this.toolTip1.SetToolTip(this.cmdCancTransfer, Recursos_Localizables.pt_res.txtCancelTrasnfer);
                    this.toolTip1.SetToolTip(this.cmdSendSuggestions, Recursos_Localizables.pt_res.txtSendSuggestions);
                    this.toolTip1.SetToolTip(this.picQoS, Recursos_Localizables.pt_res.txtNetworkStatus);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Gives all five quality stars the same tooltip, the rating named by starscount in the
        /// current language, so hovering any star shows the overall rating.
        /// </summary>
        private void SetToolTipsInCallQuality(int starscount)
        {
            switch (this.language)
            {
                case (int)Resources.Languages.english:
                    // Only 1 to 5 are handled; a count of 0 or above 5 keeps whatever tooltips the
                    // stars already had.
                    switch (starscount)
                    {
                        case 1:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.en_res.txtVeryPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.en_res.txtVeryPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.en_res.txtVeryPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.en_res.txtVeryPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.en_res.txtVeryPoorQuality);
                            break;
                        case 2:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.en_res.txtPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.en_res.txtPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.en_res.txtPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.en_res.txtPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.en_res.txtPoorQuality);
                            break;
                        case 3:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.en_res.txtAverageQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.en_res.txtAverageQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.en_res.txtAverageQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.en_res.txtAverageQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.en_res.txtAverageQuality);
                            break;
                        case 4:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.en_res.txtGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.en_res.txtGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.en_res.txtGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.en_res.txtGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.en_res.txtGoodQuality);
                            break;
                        case 5:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.en_res.txtVeryGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.en_res.txtVeryGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.en_res.txtVeryGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.en_res.txtVeryGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.en_res.txtVeryGoodQuality);
                            break;
                        default:
                            break;
                    }
                    break;
                case (int)Resources.Languages.spanish:
                    switch (starscount)
                    {
                        case 1:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.es_res.txtVeryPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.es_res.txtVeryPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.es_res.txtVeryPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.es_res.txtVeryPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.es_res.txtVeryPoorQuality);
                            break;
                        case 2:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.es_res.txtPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.es_res.txtPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.es_res.txtPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.es_res.txtPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.es_res.txtPoorQuality);
                            break;
                        case 3:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.es_res.txtAverageQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.es_res.txtAverageQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.es_res.txtAverageQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.es_res.txtAverageQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.es_res.txtAverageQuality);
                            break;
                        case 4:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.es_res.txtGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.es_res.txtGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.es_res.txtGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.es_res.txtGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.es_res.txtGoodQuality);
                            break;
                        case 5:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.es_res.txtVeryGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.es_res.txtVeryGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.es_res.txtVeryGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.es_res.txtVeryGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.es_res.txtVeryGoodQuality);
                            break;
                        default:
                            break;
                    }
                    break;
                case (int)Resources.Languages.portuguese:
                    switch (starscount)
                    {
                        case 1:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.pt_res.txtVeryPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.pt_res.txtVeryPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.pt_res.txtVeryPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.pt_res.txtVeryPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.pt_res.txtVeryPoorQuality);
                            break;
                        case 2:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.pt_res.txtPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.pt_res.txtPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.pt_res.txtPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.pt_res.txtPoorQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.pt_res.txtPoorQuality);
                            break;
                        case 3:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.pt_res.txtAverageQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.pt_res.txtAverageQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.pt_res.txtAverageQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.pt_res.txtAverageQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.pt_res.txtAverageQuality);
                            break;
                        case 4:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.pt_res.txtGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.pt_res.txtGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.pt_res.txtGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.pt_res.txtGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.pt_res.txtGoodQuality);
                            break;
                        case 5:
                            this.toolTip1.SetToolTip(this.picStar1, Recursos_Localizables.pt_res.txtVeryGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar2, Recursos_Localizables.pt_res.txtVeryGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar3, Recursos_Localizables.pt_res.txtVeryGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar4, Recursos_Localizables.pt_res.txtVeryGoodQuality);
                            this.toolTip1.SetToolTip(this.picStar5, Recursos_Localizables.pt_res.txtVeryGoodQuality);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion ToolTips

        /// <summary>
        /// Shows the call quality as stars: the first ones lit, the rest off, or none at all when
        /// visible is false. The colours show the rating as well as the images.
        /// </summary>
        private void ShowCallQuality(int stars, bool visible)
        {
            // Order matters: index i is lit when i is less than stars, so the array must run from
            // the first star to the fifth.
            PictureBox[] picStars = { picStar1, picStar2, picStar3, picStar4, picStar5 };
            for (int i = 0; i < picStars.Length; i++)
            {
                // For example stars = 3 lights indexes 0, 1 and 2 and greys 3 and 4; 0 or less
                // lights none, and more than 5 lights all five.
                picStars[i].Image = i < stars ? Properties.Resources.Calidad_llamada_ON_12 : Properties.Resources.Calidad_llamada_OFF_12;
                picStars[i].BackColor = i < stars ? Color.Gold : Color.LightGray;
                // Lit state and colour are still updated when visible is false, so the stars show
                // the right rating when they are made visible again.
                picStars[i].Visible = visible;
            }
        }

        #region Language
        /// <summary>
        /// Switches the visible text of the menus and the four line buttons to Spanish and stores
        /// the choice in Language.
        /// </summary>
        private void españolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsTelephone.Text = Recursos_Localizables.es_res.tsArchivo;
            this.cerrarSesionToolStripMenuItem.Text = Recursos_Localizables.es_res.tsCerrarSesion;
            this.settingsToolStripMenuItem.Text = Recursos_Localizables.es_res.txtSettings;
            this.autoAnswerToolStripMenuItem1.Text = Recursos_Localizables.es_res.txtAutoAnswer;
            this.enabledToolStripMenuItem.Text = Recursos_Localizables.es_res.txtEnabled;
            this.disabledToolStripMenuItem1.Text = Recursos_Localizables.es_res.txtDisabled;
            this.exitToolStripMenuItem.Text = Recursos_Localizables.es_res.txtExit;
            this.changeLanguageToolStripMenuItem.Text = Recursos_Localizables.es_res.txtDefaultLanguage;
            this.audioCodecsToolStripMenuItem.Text = Recursos_Localizables.es_res.txtCodecs;

            this.Language = (int)Resources.Languages.spanish;
            // Each line button reads as the translated word for line followed by its number.
            this.cmdLinea1.Text = Recursos_Localizables.es_res.txtLine + " 1";
            this.cmdLinea2.Text = Recursos_Localizables.es_res.txtLine + " 2";
            this.cmdLinea3.Text = Recursos_Localizables.es_res.txtLine + " 3";
            this.cmdLinea4.Text = Recursos_Localizables.es_res.txtLine + " 4";

            // Tooltips are set up again so the hover text matches the new menu language.
            SetToolTips();
            // Exactly one language item stays checked, the one just chosen.
            this.englishToolStripMenuItem.Checked = false;
            this.españolToolStripMenuItem.Checked = true;
            this.portuguesToolStripMenuItem.Checked = false;
        }
        /// <summary>
        /// The same steps as the Spanish handler, using the English string table.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsTelephone.Text = Recursos_Localizables.en_res.tsFile;
            this.cerrarSesionToolStripMenuItem.Text = Recursos_Localizables.en_res.tsSignOff;
            this.settingsToolStripMenuItem.Text = Recursos_Localizables.en_res.txtSettings;
            this.autoAnswerToolStripMenuItem1.Text = Recursos_Localizables.en_res.txtAutoAnswer;
            this.enabledToolStripMenuItem.Text = Recursos_Localizables.en_res.txtEnabled;
            this.disabledToolStripMenuItem1.Text = Recursos_Localizables.en_res.txtDisabled;
            this.exitToolStripMenuItem.Text = Recursos_Localizables.en_res.txtExit;
            this.changeLanguageToolStripMenuItem.Text = Recursos_Localizables.en_res.txtDefaultLanguage;
            this.audioCodecsToolStripMenuItem.Text = Recursos_Localizables.en_res.txtCodecs;

            this.Language = (int)Resources.Languages.english;
            this.cmdLinea1.Text = Recursos_Localizables.en_res.txtLine + " 1";
            this.cmdLinea2.Text = Recursos_Localizables.en_res.txtLine + " 2";
            this.cmdLinea3.Text = Recursos_Localizables.en_res.txtLine + " 3";
            this.cmdLinea4.Text = Recursos_Localizables.en_res.txtLine + " 4";

            SetToolTips();
            this.englishToolStripMenuItem.Checked = true;
            this.españolToolStripMenuItem.Checked = false;
            this.portuguesToolStripMenuItem.Checked = false;
        }
        /// <summary>
        /// The same steps as the Spanish handler, using the Portuguese string table; its file and
        /// sign-off entries come from differently named keys in that table.
        /// </summary>
        private void portuguesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsTelephone.Text = Recursos_Localizables.pt_res.txtFile;
            this.cerrarSesionToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtCerrarSesion;
            this.settingsToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtSettings;
            this.autoAnswerToolStripMenuItem1.Text = Recursos_Localizables.pt_res.txtAutoAnswer;
            this.enabledToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtEnabled;
            this.disabledToolStripMenuItem1.Text = Recursos_Localizables.pt_res.txtDisabled;
            this.exitToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtExit;
            this.changeLanguageToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtDefaultLanguage;
            this.audioCodecsToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtCodecs;

            this.Language = (int)Resources.Languages.portuguese;
            this.cmdLinea1.Text = Recursos_Localizables.pt_res.txtLine + " 1";
            this.cmdLinea2.Text = Recursos_Localizables.pt_res.txtLine + " 2";
            this.cmdLinea3.Text = Recursos_Localizables.pt_res.txtLine + " 3";
            this.cmdLinea4.Text = Recursos_Localizables.pt_res.txtLine + " 4";

            SetToolTips();
            this.englishToolStripMenuItem.Checked = false;
            this.españolToolStripMenuItem.Checked = false;
            this.portuguesToolStripMenuItem.Checked = true;
        }
        #endregion Language

        /// <summary>
        /// Puts the call buttons into one fixed state: pause shown and enabled; resume, transfer
        /// and conference greyed out and disabled; both microphone buttons disabled.
        /// </summary>
        private void DontShowCallButtons()
        {
            // Sent through the panel's BeginInvoke so that callers on other threads can use it;
            // the changes happen later on the UI thread, not before this method returns.
            txtPanel.BeginInvoke(new Action(() =>
            {
                this.cmdPauseCall.Image = Properties.Resources.Pause_Call_ON_20;
                this.cmdPauseCall.Enabled = true;

                this.cmdResumeCall.Image = Properties.Resources.Play_Call_OFF_20;
                this.cmdResumeCall.Enabled = false;

                this.cmdRedirectCall.Image = Properties.Resources.Dial_Call_OFF_20;
                this.cmdRedirectCall.Enabled = false;

                this.cmdConference.Image = Properties.Resources.Conference_OFF_20;
                this.cmdConference.Enabled = false;

                // Only Enabled is changed for the microphone buttons; their images stay as they
                // were.
                this.cmdMicDisabled.Enabled = false;
                this.cmdMicEnabled.Enabled = false;
            }));
        }

        /// <summary>
        /// Applies the same length-to-font tiers as the key handler whenever the text changes by
        /// any route, such as backspace, the clear button or code setting Text.
        /// </summary>
        private void txtPanel_TextChanged(object sender, EventArgs e)
        {
            // The font in use before any change is kept so it can be released if a tier replaces
            // it.
            System.Drawing.Font previous = this.txtPanel.Font;
            // The tests do not overlap, so at most one branch runs; a new Font is built even when
            // the size is unchanged, which makes the check below dispose the old one.
            if (this.txtPanel.TextLength < 9)
            {
                this.txtPanel.Location = new Point(12, 24);
                this.txtPanel.Font = new System.Drawing.Font(this.txtPanel.Font.Name, 36, this.txtPanel.Font.Style, this.txtPanel.Font.Unit);
            }
            // Lengths 10 and 11 skip every branch, so the font and location stay as they were and
            // nothing is disposed.
            if (this.txtPanel.TextLength == 9)
            {
                this.txtPanel.Location = new Point(12, 30);
                this.txtPanel.Font = new System.Drawing.Font(this.txtPanel.Font.Name, 30, this.txtPanel.Font.Style, this.txtPanel.Font.Unit);
            }
            if (this.txtPanel.TextLength == 12)
            {
                this.txtPanel.Location = new Point(12, 34);
                this.txtPanel.Font = new System.Drawing.Font(this.txtPanel.Font.Name, 26, this.txtPanel.Font.Style, this.txtPanel.Font.Unit);
            }
            if (this.txtPanel.TextLength > 12 && this.txtPanel.TextLength <= 15)
            {
                this.txtPanel.Location = new Point(12, 37);
                this.txtPanel.Font = new System.Drawing.Font(this.txtPanel.Font.Name, 22, this.txtPanel.Font.Style, this.txtPanel.Font.Unit);
            }
            if (this.txtPanel.TextLength > 15 && this.txtPanel.TextLength < 18)
            {
                this.txtPanel.Location = new Point(12, 40);
                this.txtPanel.Font = new System.Drawing.Font(this.txtPanel.Font.Name, 18, this.txtPanel.Font.Style, this.txtPanel.Font.Unit);
            }
            if (this.txtPanel.TextLength >= 18)
            {
                this.txtPanel.Location = new Point(12, 42);
                this.txtPanel.Font = new System.Drawing.Font(this.txtPanel.Font.Name, 16, this.txtPanel.Font.Style, this.txtPanel.Font.Unit);
            }
            // The font replaced above is no longer used by the panel.
            if (this.txtPanel.Font != previous)
            {
                previous.Dispose();
            }
        }

        /// <summary>
        /// Removes the last character of the panel; an empty panel is left alone, which also keeps
        /// Substring from getting a length of -1.
        /// </summary>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            if (this.txtPanel.Text != string.Empty)
            {
                // For example "5551234" becomes "555123"; setting Text raises TextChanged, which
                // adjusts the font.
                this.txtPanel.Text = txtPanel.Text.Substring(0, this.txtPanel.TextLength - 1);
                // The caret is put at the end so the next key typed is appended rather than
                // inserted.
                this.txtPanel.SelectionStart = this.txtPanel.TextLength;
                this.txtPanel.Focus();
            }
        }

        /// <summary>
        /// Starts timing a press of the clear button; the tick handler uses this elapsed time to
        /// tell a long hold from a click.
        /// </summary>
        private void cmdClear_MouseDown(object sender, MouseEventArgs e)
        {
            cleanPanel.Start();
            timerCleanPanel.Enabled = true;
            timerCleanPanel.Start();
        }
        /// <summary>
        /// Stops the hold timing and resets it to zero so the next press is timed from its own
        /// start.
        /// </summary>
        private void cmdClear_MouseUp(object sender, MouseEventArgs e)
        {
            cleanPanel.Reset();
            timerCleanPanel.Stop();
            timerCleanPanel.Enabled = false;
        }
        /// <summary>
        /// Runs repeatedly while the clear button is held; once the hold reaches 700 ms the whole
        /// panel is cleared on each tick until release.
        /// </summary>
        private void timerCleanPanel_Tick(object sender, EventArgs e)
        {
            // A hold shorter than 700 ms clears nothing here and is left to the click handler,
            // which removes one character.
            if (cleanPanel.ElapsedMilliseconds >= 700)
            {
                // After a long hold the click that follows the release finds the panel empty and
                // does nothing more.
                this.txtPanel.Text = string.Empty;
            }
        }
        /// <summary>
        /// The bar runs from 0 to its maximum, and the key tones play at that share of full
        /// volume.
        /// </summary>
        private void trackBarVolume_ValueChanged(object sender, EventArgs e)
        {
            // The cast to float avoids integer division: Value 5 with Maximum 10 gives 0.5, where
            // 5 / 10 in ints would give 0.
            waveOut.Volume = (float)trackBarVolume.Value / trackBarVolume.Maximum;
        }
        /// <summary>
        /// Opens the codec settings window modally, passing the current language and this form.
        /// </summary>
        private void audioCodecsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSetAudioCodecs frmAudioCodecs = new frmSetAudioCodecs(this.language, this);
            frmAudioCodecs.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here once ShowDialog returns.
            frmAudioCodecs.Dispose();
        }
        /// <summary>
        /// Opens the suggestion window modally in the current language and disposes it after it
        /// closes.
        /// </summary>
        private void SendSuggestion(object sender, EventArgs e)
        {
            frmEmail frmEmail = new frmEmail(this.language);
            frmEmail.ShowDialog();
            frmEmail.Dispose();
        }
        /// <summary>
        /// Shows the version of the program in the current language.
        /// </summary>
        private void aboutBradefenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the message from the localised version label followed by v, titled with the
            // localised about text; for a language outside these three cases no message is shown.
            switch (this.language)
            {
                case (int)Resources.Languages.english:
                    MessageBox.Show(this, Recursos_Localizables.en_res.txtVersion + " " + v, Recursos_Localizables.en_res.txtAboutUs);
                    break;
                case (int)Resources.Languages.spanish:
                    MessageBox.Show(this, Recursos_Localizables.es_res.txtVersion + " " + v, Recursos_Localizables.es_res.txtAboutUs);
                    break;
                case (int)Resources.Languages.portuguese:
                    MessageBox.Show(this, Recursos_Localizables.pt_res.txtVersion + " " + v, Recursos_Localizables.pt_res.txtAboutUs);
                    break;
            }
        }
    }
}
