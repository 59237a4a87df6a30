#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Windows;
using NAudio.Wave;
using ToastNotifications;
using SoftPhone.Implementation;
using System.Diagnostics;
using System.Runtime.Remoting.Metadata;
using System.Net.NetworkInformation;
using sipdotnet;
using System.Threading;
using SoftPhone.UserControls;
using Microsoft.Win32;

#endregion

namespace SoftPhone.Formularios
{
    public partial class frmTelephone : Form, IForm
    {
        #region "Properties"

        /// <summary>
        /// Determina si se habilita el llamado automatico
        /// </summary>
        private bool autoanswer = false;
        /// <summary>
        /// Version label built from a release part and a build part.
        /// </summary>
        public const string v = "3.0.1:Build " + "100";

        /// <summary>
        /// Login form for this session, set from outside through the FrmLogin property.
        /// </summary>
        private frmLogin frmlogin;
        /// <summary>
        /// Almacena el usuario que inicio SIP
        /// </summary>
        private string sipUserName;
        /// <summary>
        /// Optiene el valor del idioma
        /// </summary>
        private int language;
        /// <summary>
        /// One flag per audio codec, ten in all; the constructor sets every entry to 1, which marks
        /// it enabled.
        /// </summary>
        private int[] codecs;
        /// <summary>
        /// Same flag scheme for the two video codecs.
        /// </summary>
        private int[] videoCodecs;
        /// <summary>
        /// Request to clear the panel; timerCleaning acts only while this is true and sets it back
        /// to false.
        /// </summary>
        private bool limpiar = false;
        private bool ignoreCall = false;
        private bool dontDisturb = false;
        private ToolTip toolTipPanel;
        /// <summary>
        /// Two transfer flags, both false after construction.
        /// </summary>
        private bool[] transfer;
        private bool isConference = false;
        private string iPServidor;
        private string password;
        private string userName;
        private string uriRegLogs;
        /// <summary>
        /// Engine that places and receives calls; its events call this form's handlers.
        /// </summary>
        private LinPhone linPhone;
        /// <summary>
        /// NAudio output device, created in the constructor.
        /// </summary>
        private WaveOut waveOut;
        private bool isLogin;
        private bool isExit;
        private int line;
        /// <summary>
        /// Starts at -1, outside the 0 to 3 range used for line indexes.
        /// </summary>
        private int lineConference;
        //Registro de llamadas
        private List<string[]> lstIncomingCall;
        /// <summary>
        /// Starts as an empty string.
        /// </summary>
        string lastNumber;
        /// <summary>
        /// Read and written from outside through BanderaMessageAlert.
        /// </summary>
        private int bandMessageAlert = 0;
        //Controles de posición
        UserControls.Buttons cmdHangUp;
        /// <summary>
        /// Round call-control buttons; call and hang-up share one spot and answer and reject sit
        /// beside it, all placed in the constructor.
        /// </summary>
        UserControls.Buttons cmdReject;
        UserControls.Buttons cmdCall;
        UserControls.Buttons cmdAnswer;
        /// <summary>
        /// Small LEDs at the right end of each line button, hidden when the form is built.
        /// </summary>
        UserControls.Buttons cmdLed1;
        UserControls.Buttons cmdLed2;
        UserControls.Buttons cmdLed3;
        UserControls.Buttons cmdLed4;
        /// <summary>
        /// Dots at the left end of each line button.
        /// </summary>
        UserControls.LinePoint linePoint1;
        UserControls.LinePoint linePoint2;
        UserControls.LinePoint linePoint3;
        UserControls.LinePoint linePoint4;
        /// <summary>
        /// Created in the constructor but not started there.
        /// </summary>
        private Stopwatch cleanPanel;
        /// <summary>
        /// Status flags; the constructor starts them at green and connected, with red, yellow and
        /// not-connected false.
        /// </summary>
        bool isRed;
        bool isYellow;
        bool isGreen;
        bool isConnected;
        bool isNotConnected;
        /// <summary>
        /// Video window owned by this form and given a reference back to it in the constructor.
        /// </summary>
        private DestinationVideo videoDestination;
        private bool videoCallActive;
        /// <summary>
        /// Null until filled later.
        /// </summary>
        private List<Devices> lstSpeakers;
        MessageAlert alerta;
        /// <summary>
        /// Four notification slots, all null after construction.
        /// </summary>
        private Notification toastNotification0;
        private Notification toastNotification1;
        private Notification toastNotification2;
        private Notification toastNotification3;
        private Thread thread;
        /// <summary>
        /// Set to this same instance in the constructor.
        /// </summary>
        private frmTelephone frmtelephone;
        private bool isFirst;
        private System.Windows.Threading.Dispatcher dispatcher;
        /// <summary>
        /// Reconnection flag, 0 after construction and exposed through BanderaReconexion.
        /// </summary>
        private int banderaReconexion;
        RegCall callReg;

        //Controles del formulario
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Keypad buttons; the constructor centres the round call buttons under the columns of the
        /// 0, * and # keys.
        /// </summary>
        private System.Windows.Forms.Button cmdBotón1;
        private System.Windows.Forms.Button cmdBotón2;
        private System.Windows.Forms.Button cmdBotón3;
        private System.Windows.Forms.Button cmdBotón6;
        private System.Windows.Forms.Button cmdBotón5;
        private System.Windows.Forms.Button cmdBotón4;
        private System.Windows.Forms.Button cmdBotón9;
        private System.Windows.Forms.Button cmdBotón8;
        private System.Windows.Forms.Button cmdBotón7;
        private System.Windows.Forms.Button cmdBotónAsterísco;
        private System.Windows.Forms.Button cmdBotón0;
        private System.Windows.Forms.Button cmdBotónNumeral;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsTelephone;
        private System.Windows.Forms.ToolStripMenuItem cerrarSesionToolStripMenuItem;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Button cmdRedirectCall;
        private System.Windows.Forms.Button cmdResumeCall;
        private System.Windows.Forms.TextBox txtPanel;
        /// <summary>
        /// Its tick writes the selected line's call duration into lblTime.
        /// </summary>
        private System.Windows.Forms.Timer timerCallDuration;
        /// <summary>
        /// Its tick clears the panel once when limpiar is set.
        /// </summary>
        private System.Windows.Forms.Timer timerCleaning;
        private System.Windows.Forms.Button cmdMicDisabled;
        private System.Windows.Forms.Button cmdMicEnabled;
        private System.Windows.Forms.Button cmdIgnoreCall;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoAnswerToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem enabledToolStripMenuItem;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBarVolume;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Label lblUserNameSIP;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Button cmdLinea1;
        private System.Windows.Forms.Button cmdLinea2;
        private System.Windows.Forms.Button cmdLinea4;
        private System.Windows.Forms.Button cmdLinea3;
        private System.Windows.Forms.ToolStripMenuItem changeLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem españolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portuguesToolStripMenuItem;
        /// <summary>
        /// Icon shown in the notification area.
        /// </summary>
        private System.Windows.Forms.NotifyIcon minimizarDenwa;
        private System.Windows.Forms.Panel panelDivisorio;
        private System.Windows.Forms.Panel panelDivisorio2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdDontDisturb;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.PictureBox cmdLedLine1;
        private System.Windows.Forms.PictureBox cmdLedLine4;
        private System.Windows.Forms.PictureBox cmdLedLine3;
        private System.Windows.Forms.PictureBox cmdLedLine2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerCleanPanel;
        private System.Windows.Forms.ToolStripMenuItem audioCodecsToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Button cmdConference;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutBradefenToolStripMenuItem;
        private System.Windows.Forms.Button cmdCancTransfer;
        private System.Windows.Forms.Button cmdPauseCall;
        private System.Windows.Forms.Timer timerNetworkReachable;
        /// <summary>
        /// Quality picture and five star pictures; timerCallQuality feeds them a star count from 0
        /// to 5.
        /// </summary>
        private System.Windows.Forms.PictureBox picQoS;
        private System.Windows.Forms.PictureBox picStar1;
        private System.Windows.Forms.PictureBox picStar2;
        private System.Windows.Forms.PictureBox picStar3;
        private System.Windows.Forms.PictureBox picStar4;
        private System.Windows.Forms.PictureBox picStar5;
        private System.Windows.Forms.Button cmdSendSuggestions;
        /// <summary>
        /// Its tick refreshes the quality stars while the selected line holds a call.
        /// </summary>
        private System.Windows.Forms.Timer timerCallQuality;
        private System.Windows.Forms.ToolStripMenuItem enableVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enabledToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem disabledToolStripMenuItem;
        private System.Windows.Forms.Button cmdVideoCall;
        /// <summary>
        /// Timers for reconnection, registration checks and sign-off, created by the designer.
        /// </summary>
        private System.Windows.Forms.Timer timerReconnectIfDisconnect;
        private System.Windows.Forms.ToolStripMenuItem devicesManagerToolStripMenuItem;
        private System.Windows.Forms.Timer timerIsResgistrered;
        private System.Windows.Forms.ToolStripMenuItem encryptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem secureRTPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disabledToolStripMenuItem1;
        private System.Windows.Forms.PictureBox pbVoiceMessage;
        private System.Windows.Forms.ToolStripMenuItem registToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem callDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableLogsToolStripMenuItem;
        private System.Windows.Forms.Timer timerSignOff;

        /// <summary>
        /// Propiedad que obtiene la instancia del formulario login
        /// </summary>
        public frmLogin FrmLogin
        {
            get { return frmlogin; }
            set { frmlogin = value; }
        }
        /// <summary>
        /// Propiedad que obtiene el nombre de usuario de SIP
        /// </summary>
        public string SipUserName
        {
            get { return sipUserName; }
            set { sipUserName = value; }
        }
        /// <summary>
        /// Propiedad que obtiene la configuración del idioma
        /// </summary>
        public int Language
        {
            get { return language; }
            set { language = value; }
        }

        /// <summary>
        /// Codecs seleccionados
        /// </summary>
        public int[] Codecs
        {
            // Returns the array itself, not a copy, so changing an element changes the form's
            // codec flags.
            get { return codecs; }
            set { codecs = value; }
        }
        /// <summary>
        /// Two video codec flags, both 1 after construction; the getter returns the array itself.
        /// </summary>
        public int[] VideoCodecs
        {
            get { return videoCodecs; }
            set { videoCodecs = value; }
        }
        /// <summary>
        /// Propieda que obtiene el tooltip del panel
        /// </summary>
        public ToolTip ToolTipPanel
        {
            get { return toolTipPanel; }
            set { toolTipPanel = value; }
        }
        /// <summary>
        /// Propiedad que obtiene el recurso para realizar la transferencia
        /// </summary>
        public bool[] Transfer
        {
            // The array itself is returned, so callers share it with the form.
            get { return transfer; }
            set { transfer = value; }
        }
        /// <summary>
        /// Propiedad que obtiene las credenciales del servidor en la aplicación
        /// </summary>
        public string IPServidor
        {
            get
            {
                return iPServidor;
            }

            set
            {
                iPServidor = value;
            }
        }
        /// <summary>
        /// Propiedad que obtiene las credenciales del password en la aplicación
        /// </summary>
        public string Password
        {
            get
            {
                return password;
            }

            set
            {
                password = value;
            }
        }
        /// <summary>
        /// Propiedad que obtiene las credenciales del UserName en la aplicación
        /// </summary>
        public string UserName
        {
            get
            {
                return userName;
            }

            set
            {
                userName = value;
            }
        }
        /// <summary>
        /// Propieda que obtiene el registro de la llamada
        /// </summary>
        public string UriRegLogs
        {
            get
            {
                return uriRegLogs;
            }

            set
            {
                uriRegLogs = value;
            }
        }
        /// <summary>
        /// Evento que implementa la conexion de la aplicación
        /// </summary>
        public event EventHandler PhoneConnected;
        /// <summary>
        /// Evento que implementa la desconexion de la aplicación
        /// </summary>
        public event EventHandler PhoneDisconnected;
        /// <summary>
        /// Evento que indica el cambio de línea
        /// </summary>
        public event EventHandler<int> ChangeLine;
        /// <summary>
        /// Evento que indica la pausa de una línea
        /// </summary>
        public event EventHandler<int> PauseLine;
        /// <summary>
        /// Propiedad que obtiene la bandera de la reconexión
        /// </summary>
        public int BanderaReconexion
        {
            get
            {
                return banderaReconexion;
            }

            set
            {
                banderaReconexion = value;
            }
        }
        /// <summary>
        /// Manda el valor de la bandera de la alerta
        /// </summary>
        public int BanderaMessageAlert
        {
            get
            {
                return bandMessageAlert;
            }

            set
            {
                bandMessageAlert = value;
            }
        }

        #endregion
        /// <summary>
        /// Constructor del formlario de teléfono
        /// </summary>
        public frmTelephone()
        {
            //Variables de control
            isLogin = false;
            isExit = false;
            line = 1;

            // Must run first: the code below reads designer controls such as cmdBotón0,
            // panelDivisorio2, the line buttons and toolTip2, which exist only after this call.
            InitializeComponent();
            // The engine is created before its events are subscribed further down.
            linPhone = new LinPhone();
            // Four null slots, so each line index from 0 to 3 can be read or replaced without
            // growing the list.
            lstIncomingCall = new List<string[]> { null, null, null, null };

            //Instanciar los objetos
            waveOut = new WaveOut();
            // The round buttons, LEDs and dots are created in code and added to Controls further
            // down.
            cmdAnswer = new UserControls.Buttons();
            cmdCall = new UserControls.Buttons();
            cmdReject = new UserControls.Buttons();
            cmdHangUp = new UserControls.Buttons();
            cmdLed1 = new UserControls.Buttons();
            cmdLed2 = new UserControls.Buttons();
            cmdLed3 = new UserControls.Buttons();
            cmdLed4 = new UserControls.Buttons();
            linePoint1 = new LinePoint();
            linePoint2 = new LinePoint();
            linePoint3 = new LinePoint();
            linePoint4 = new LinePoint();
            transfer = new bool[2];
            // Every audio and video codec starts enabled (a 1 marks an enabled codec).
            Codecs = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
            // Both video codecs start enabled.
            VideoCodecs = new int[] { 1, 1 };
            videoDestination = new DestinationVideo();
            alerta = new MessageAlert();

            //declaración de varibles
            lastNumber = String.Empty;
            // No conference line yet.
            lineConference = -1;
            cleanPanel = new Stopwatch();
            // The panel tooltip is the designer's toolTip2, which is why this follows
            // InitializeComponent.
            ToolTipPanel = toolTip2;
            isFirst = false;
            toastNotification0 = null;
            toastNotification1 = null;
            toastNotification2 = null;
            toastNotification3 = null;
            frmtelephone = this;
            isRed = false;
            isYellow = false;
            isGreen = true;
            isConnected = true;
            isNotConnected = false;

            //Pasar referencia del madre al hijo
            // The video window keeps a reference to this form and is owned by it, so it is
            // minimized and closed together with the phone window.
            videoDestination.FrmTelephone = this;
            // With the owner set, the video window minimizes and closes along with this form.
            videoDestination.Owner = this;

            videoCallActive = false;
            lstSpeakers = null;
            BanderaReconexion = 0;

            // Turns off the Windows Forms cross-thread check for the whole process, so handlers
            // called from the engine's threads can change controls without an
            // InvalidOperationException.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            //Asignación del evento del login
            linPhone.PhoneConnectedEvent += LoginEventConnected;
            // Login state changes reach the form through these two handlers.
            linPhone.PhoneDisconnectedEvent += LoginEventDisconnected;

            //Eventos de llamada entrante
            linPhone.IncommingCallEvent += ShowIncomingCallEvent;
            //Eventos de llamada saliente
            linPhone.OutgoingCallEvent += ShowOutgoingCall;
            //Eventos de llamada terminada
            linPhone.CompletedCallEvent += ShowEndCall;
            //Eventos de llamada pausada
            linPhone.PauseCallEvent += ShowPauseCall;
            //Eventos de llamada reanudada
            linPhone.ResumingCallEvent += ShowResumeCall;
            //Eventos de llamada transferida
            linPhone.ReferedCallEvent += ShowTramsferCall;
            //Eventos de llamada activa
            linPhone.ActiveCallEvent += ShowConnectedCall;
            //Eventos de transferencia activa
            linPhone.TranferActiveEvent += TranferActiveEvent;
            ////Eventos de buzon de voz
            linPhone.VoiceMessageCount += MessageVoiceMail;
            //Eventos de llamada entrante pero sin contestar
            linPhone.ChangeIncommingLineEvent += ControlIncommingCall;
            //Eventos de línea libre
            linPhone.StateFreeLineEvent += ControlFreeLine;
            //Eventos de cambio de línea activa
            linPhone.ChangeActiveLineEvent += ControlActiveCall;

            //Controles de posición
            // Call and hang-up share the middle of the row under the keypad, with answer and
            // reject at its sides; only call shows until a call changes them. They are placed
            // from the keypad's columns, which the designer has already scaled.
            cmdCall.BackgroundImage = Properties.Resources.Call_Button;
            cmdHangUp.BackgroundImage = Properties.Resources.End_Call_Button;
            cmdAnswer.BackgroundImage = Properties.Resources.atender_el_icono_;
            cmdReject.BackgroundImage = Properties.Resources.colgar_el_icono_;
            // The art is a blank placeholder: the ending buttons are told apart by their red.
            cmdHangUp.BackColor = Color.FromArgb(200, 40, 40);
            cmdReject.BackColor = Color.FromArgb(200, 40, 40);
            // Top edge that centres a 56-pixel button in the gap between the 0 key and the
            // divider: with the key's bottom at 300 and the divider's top at 380, (300 + 380 - 56)
            // / 2 = 312, so the button spans 312 to 368 with 12 pixels free above and below.
            int roundTop = (cmdBotón0.Bottom + panelDivisorio2.Top - 56) / 2;
            // Horizontally centred on the 0 key: Left 100 and Width 80 give 100 + (80 - 56) / 2 =
            // 112.
            cmdCall.Location = new System.Drawing.Point(cmdBotón0.Left + (cmdBotón0.Width - 56) / 2, roundTop);
            // Hang-up takes the same spot as call; only visibility decides which one shows.
            cmdHangUp.Location = cmdCall.Location;
            // Answer goes under the * column and reject under the # column, both on the same row.
            cmdAnswer.Location = new System.Drawing.Point(cmdBotónAsterísco.Left + (cmdBotónAsterísco.Width - 56) / 2, roundTop);
            cmdReject.Location = new System.Drawing.Point(cmdBotónNumeral.Left + (cmdBotónNumeral.Width - 56) / 2, roundTop);
            foreach (UserControls.Buttons round in new[] { cmdCall, cmdHangUp, cmdAnswer, cmdReject })
            {
                // The size must stay equal to the 56 used in the placement above, or the buttons
                // stop being centred.
                round.Size = new System.Drawing.Size(56, 56);
                // Only the call button is visible at start.
                round.Visible = round == cmdCall;
                Controls.Add(round);
            }
            cmdCall.Click += cmdCall_Click;
            cmdHangUp.Click += cmdHangUp_Click;
            cmdAnswer.Click += cmdAnswer_Click;
            cmdReject.Click += cmdReject_Click;

            // Each line button carries a dot at its left and, while the line holds a call, a LED
            // at its right. They are brought to the front so the button does not cover them.
            Button[] lineButtons = { cmdLinea1, cmdLinea2, cmdLinea3, cmdLinea4 };
            // Arrays indexed alike, so position i pairs line button i with LED i and dot i.
            UserControls.Buttons[] leds = { cmdLed1, cmdLed2, cmdLed3, cmdLed4 };
            LinePoint[] linePoints = { linePoint1, linePoint2, linePoint3, linePoint4 };
            for (int i = 0; i < lineButtons.Length; i++)
            {
                leds[i].BackgroundImage = Properties.Resources.llamada_on;
                // The LED is 10 pixels wide, starting 14 pixels left of the button's right edge: a
                // button ending at 200 gets an LED from 186 to 196, 4 pixels inside the edge and 9
                // below the top.
                leds[i].Location = new System.Drawing.Point(lineButtons[i].Right - 14, lineButtons[i].Top + 9);
                leds[i].Size = new System.Drawing.Size(10, 10);
                leds[i].TabStop = false;
                leds[i].Visible = false;
                // The dot sits 4 pixels inside the left edge, on the same row as the LED.
                linePoints[i].Location = new System.Drawing.Point(lineButtons[i].Left + 4, lineButtons[i].Top + 9);
                linePoints[i].Size = new System.Drawing.Size(10, 10);
                Controls.Add(leds[i]);
                Controls.Add(linePoints[i]);
                // Both go to the front of the z-order so the line button does not draw over them.
                leds[i].BringToFront();
                linePoints[i].BringToFront();
            }
        }
        #region Cambio de idioma
        /// <summary>
        /// Cambia el idioma de la aplicación a inglés
        /// </summary>
        private void englishToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //Guardar el idioma seleccionado
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Bradefen\\BradefenSoftphone", "idLanguage", "0");
            // The choice is first saved as the string "0" under the current user's registry key;
            // "1" and "2" are used for Spanish and Portuguese.
            tsTelephone.Text = Recursos_Localizables.en_res.tsFile;
            cerrarSesionToolStripMenuItem.Text = Recursos_Localizables.en_res.tsSignOff;
            settingsToolStripMenuItem.Text = Recursos_Localizables.en_res.txtSettings;
            autoAnswerToolStripMenuItem1.Text = Recursos_Localizables.en_res.txtAutoAnswer;
            enabledToolStripMenuItem.Text = Recursos_Localizables.en_res.txtEnabled;
            disabledToolStripMenuItem1.Text = Recursos_Localizables.en_res.txtDisabled;
            exitToolStripMenuItem.Text = Recursos_Localizables.en_res.txtExit;
            changeLanguageToolStripMenuItem.Text = Recursos_Localizables.en_res.txtDefaultLanguage;
            audioCodecsToolStripMenuItem.Text = Recursos_Localizables.en_res.txtAudioCodecs;
            helpToolStripMenuItem.Text = Recursos_Localizables.en_res.txtHelp;
            aboutBradefenToolStripMenuItem.Text = Recursos_Localizables.en_res.txtAboutUs;
            enableVToolStripMenuItem.Text = Recursos_Localizables.en_res.txtVideoCall;
            enabledToolStripMenuItem1.Text = Recursos_Localizables.en_res.txtEnabled;
            disabledToolStripMenuItem.Text = Recursos_Localizables.en_res.txtDisabled;
            devicesManagerToolStripMenuItem.Text = Recursos_Localizables.en_res.txtDevices;
            encryptToolStripMenuItem.Text = Recursos_Localizables.en_res.txtEncrypt;
            noneToolStripMenuItem.Text = Recursos_Localizables.en_res.txtNone;
            // The secure RTP item reuses the generic "enabled" text.
            secureRTPToolStripMenuItem.Text = Recursos_Localizables.en_res.txtEnabled;
            registToolStripMenuItem.Text = Recursos_Localizables.en_res.txtRegist;
            callDetailsToolStripMenuItem.Text = Recursos_Localizables.en_res.txtCallDetails;
            enableLogsToolStripMenuItem.Text = Recursos_Localizables.en_res.txtEnabled;

            Language = (int)Resources.Languages.english;

            // Line captions are the localized word plus the line number.
            cmdLinea1.Text = Recursos_Localizables.en_res.txtLine + " 1";
            cmdLinea2.Text = Recursos_Localizables.en_res.txtLine + " 2";
            cmdLinea3.Text = Recursos_Localizables.en_res.txtLine + " 3";
            cmdLinea4.Text = Recursos_Localizables.en_res.txtLine + " 4";
            // Runs after Language has been updated.
            SetToolTips();

            // Only the chosen language stays checked, so the three items act as one choice.
            englishToolStripMenuItem.Checked = true;
            españolToolStripMenuItem.Checked = false;
            portuguesToolStripMenuItem.Checked = false;
        }
        /// <summary>
        /// Cambia el idioma de la aplicación a español
        /// </summary>
        private void españolToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //Guardar el idioma seleccionado
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Bradefen\\BradefenSoftphone", "idLanguage", "1");
            // Same steps as the English handler, with Spanish texts and the registry value "1".
            tsTelephone.Text = Recursos_Localizables.es_res.tsArchivo;
            cerrarSesionToolStripMenuItem.Text = Recursos_Localizables.es_res.tsCerrarSesion;
            settingsToolStripMenuItem.Text = Recursos_Localizables.es_res.txtSettings;
            autoAnswerToolStripMenuItem1.Text = Recursos_Localizables.es_res.txtAutoAnswer;
            enabledToolStripMenuItem.Text = Recursos_Localizables.es_res.txtEnabled;
            disabledToolStripMenuItem1.Text = Recursos_Localizables.es_res.txtDisabled;
            exitToolStripMenuItem.Text = Recursos_Localizables.es_res.txtExit;
            changeLanguageToolStripMenuItem.Text = Recursos_Localizables.es_res.txtDefaultLanguage;
            audioCodecsToolStripMenuItem.Text = Recursos_Localizables.es_res.txtAudioCodecs;
            helpToolStripMenuItem.Text = Recursos_Localizables.es_res.txtHelp;
            aboutBradefenToolStripMenuItem.Text = Recursos_Localizables.es_res.txtAboutUs;
            enableVToolStripMenuItem.Text = Recursos_Localizables.es_res.txtVideoCall;
            enabledToolStripMenuItem1.Text = Recursos_Localizables.es_res.txtEnabled;
            disabledToolStripMenuItem.Text = Recursos_Localizables.es_res.txtDisabled;
            devicesManagerToolStripMenuItem.Text = Recursos_Localizables.es_res.txtDevices;
            encryptToolStripMenuItem.Text = Recursos_Localizables.es_res.txtEncrypt;
            noneToolStripMenuItem.Text = Recursos_Localizables.es_res.txtNone;
            secureRTPToolStripMenuItem.Text = Recursos_Localizables.es_res.txtEnabled;
            registToolStripMenuItem.Text = Recursos_Localizables.es_res.txtRegist;
            callDetailsToolStripMenuItem.Text = Recursos_Localizables.es_res.txtCallDetails;
            // Here the logs item takes txtEnabledMasc, while the English and Portuguese handlers
            // use txtEnabled.
            enableLogsToolStripMenuItem.Text = Recursos_Localizables.es_res.txtEnabledMasc;

            Language = (int)Resources.Languages.spanish;

            cmdLinea1.Text = Recursos_Localizables.es_res.txtLine + " 1";
            cmdLinea2.Text = Recursos_Localizables.es_res.txtLine + " 2";
            cmdLinea3.Text = Recursos_Localizables.es_res.txtLine + " 3";
            cmdLinea4.Text = Recursos_Localizables.es_res.txtLine + " 4";
            SetToolTips();

            englishToolStripMenuItem.Checked = false;
            españolToolStripMenuItem.Checked = true;
            portuguesToolStripMenuItem.Checked = false;
        }
        /// <summary>
        /// Cambia el idioma de la aplicación a portugués
        /// </summary>
        private void portuguesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //Guardar el idioma seleccionado
            Registry.SetValue("HKEY_CURRENT_USER\\Software\\Bradefen\\BradefenSoftphone", "idLanguage", "2");
            // Same steps as the English handler, with Portuguese texts and the registry value "2".
            tsTelephone.Text = Recursos_Localizables.pt_res.txtFile;
            cerrarSesionToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtCerrarSesion;
            settingsToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtSettings;
            autoAnswerToolStripMenuItem1.Text = Recursos_Localizables.pt_res.txtAutoAnswer;
            enabledToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtEnabled;
            disabledToolStripMenuItem1.Text = Recursos_Localizables.pt_res.txtDisabled;
            exitToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtExit;
            changeLanguageToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtDefaultLanguage;
            audioCodecsToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtAudioCodecs;
            helpToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtHelp;
            aboutBradefenToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtAboutUs;
            enableVToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtVideoCall;
            enabledToolStripMenuItem1.Text = Recursos_Localizables.pt_res.txtEnabled;
            disabledToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtDisabled;
            devicesManagerToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtDevices;
            encryptToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtEncrypt;
            noneToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtNone;
            secureRTPToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtEnabled;
            registToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtRegist;
            callDetailsToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtCallDetails;
            enableLogsToolStripMenuItem.Text = Recursos_Localizables.pt_res.txtEnabled;

            Language = (int)Resources.Languages.portuguese;

            cmdLinea1.Text = Recursos_Localizables.pt_res.txtLine + " 1";
            cmdLinea2.Text = Recursos_Localizables.pt_res.txtLine + " 2";
            cmdLinea3.Text = Recursos_Localizables.pt_res.txtLine + " 3";
            cmdLinea4.Text = Recursos_Localizables.pt_res.txtLine + " 4";
            SetToolTips();

            englishToolStripMenuItem.Checked = false;
            españolToolStripMenuItem.Checked = false;
            portuguesToolStripMenuItem.Checked = true;
        }
        #endregion
        #region Eventos en Timer
        /// <summary>
        /// Establece el tiempo de llamada en el panel
        /// </summary>        
        private void timerCallDuration_Tick_1(object sender, EventArgs e)
        {
            // Skipped while the form is hidden; otherwise the update is queued on the panel's UI
            // thread and the tick returns at once.
            if (this.Visible)
                txtPanel.BeginInvoke(new Action(() =>
                    {
                        // LineNumber() picks the line whose duration is shown.
                        lblTime.Text = linPhone.GetCallDuration(LineNumber());
                    }));
        }
        private void timerCleaning_Tick(object sender, EventArgs e)
        {
            // Acts only when a clear was requested and the form is visible, so a request made
            // while hidden waits for the next visible tick.
            if (limpiar && this.Visible)
            {
                // Empties contact, time, number and user name, makes the number box editable again
                // and puts the focus there.
                txtPanel.BeginInvoke(new Action(() =>
                    {
                        lblContact.Text = string.Empty;
                        lblTime.Text = string.Empty;
                        txtPanel.Text = string.Empty;
                        txtPanel.ReadOnly = false;
                        lblUserName.Text = string.Empty;
                        txtPanel.Focus();
                    }));
                // A Forms timer ticks on the UI thread, so the queued clearing runs after this
                // handler returns; the flag and the timer are switched off first, so one request
                // clears only once.
                limpiar = false;
                timerCleaning.Enabled = false;
            }
        }
        private void timerCallQuality_Tick(object sender, EventArgs e)
        {
            // Skipped while hidden; the stars are worked out on the UI thread.
            if (this.Visible)
                txtPanel.BeginInvoke(new Action(() =>
                    {
                        // The call on the selected line; quality is read only when its destination
                        // is not null.
                        Call call = GetCallInLine(LineNumber());
                        if (call.GetTo() != null)
                        {
                            float quality = linPhone.QualityOfServiceInCall(LineNumber());

                            // A quality value becomes a star count, for example 3.6 gives 4 stars.
                            int cnt = CountStars(quality);
                            // The count drives both the star pictures and their tooltips.
                            ShowCallQuality(cnt, true);
                            SetToolTipsInCallQuality(cnt);
                        }
                    }));
        }
        #endregion
        #region Métodos
        /// <summary>
        /// Cuenta lasa estrellas
        /// </summary>
        /// <param name="cant"></param>
        /// <returns></returns>
        public int CountStars(float cant)
        {
            // Maps a quality value to stars in one-wide bands: 4 to 5 gives 5, 3 up to 4 gives 4,
            // down to 0 up to 1 giving 1. For example 4.2 gives 5, 0.5 gives 1, and 5.1, any
            // negative value or NaN fails every test and gives 0.
            if (cant <= 5 && cant >= 4)
            {
                return 5;
            }
            else if (cant < 4 && cant >= 3)
            {
                return 4;
            }
            else if (cant < 3 && cant >= 2)
            {
                return 3;
            }
            else if (cant < 2 && cant >= 1)
            {
                return 2;
            }
            else if (cant < 1 && cant >= 0)
            {
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Habilita los botones de las demás líneas
        /// </summary>
        private void EnableOtherLines()
        {
            //Activamos los botones de todas las líneas
            cmdLinea1.Enabled = true;
            // Turns all four line buttons back on, the opposite of DisbleOtherLines.
            cmdLinea2.Enabled = true;
            cmdLinea3.Enabled = true;
            cmdLinea4.Enabled = true;
        }
        /// <summary>
        /// Deshabilita los botones de las demás líneas
        /// </summary>
        /// <param name="line"></param>
        private void DisbleOtherLines(int line)
        {
            switch (line)
            {
                //Buscamos cual que linea se va activar para poder desctivar las demás
                case 0:
                    cmdLinea2.Enabled = false;
                    cmdLinea3.Enabled = false;
                    cmdLinea4.Enabled = false;
                    break;
                case 1:
                    cmdLinea1.Enabled = false;
                    cmdLinea3.Enabled = false;
                    cmdLinea4.Enabled = false;
                    break;
                case 2:
                    cmdLinea1.Enabled = false;
                    cmdLinea2.Enabled = false;
                    cmdLinea4.Enabled = false;
                    break;
                case 3:
                    cmdLinea1.Enabled = false;
                    cmdLinea2.Enabled = false;
                    cmdLinea3.Enabled = false;
                    break;

            }
        }
        #endregion
        #region "Cambios de línea"
        private void cmdLinea1_Click(object sender, EventArgs e)
        {
            if (cmdLinea1.BackColor == Color.FromArgb(216, 233, 197) || cmdLinea1.BackColor == Color.Red)
            {
                // The panel is emptied first, so it stays blank unless a waiting call fills it.
                txtPanel.Text = String.Empty;
                lblUserName.Text = String.Empty;
                //Si la linea está en rojo significa que tiene una llamada entrante sin contestar
                if (cmdLinea1.BackColor == Color.Red)
                {
                    //reset line 
                    cmdLinea1.BackColor = Color.Transparent;
                    //Mostrar lo que contiene el arreglo de la lista de llamadas entrantes
                    switch (Language)
                    {
                        case (int)Resources.Languages.english:
                            lblContact.Text = " Calling ";
                            txtPanel.Text = lstIncomingCall[0][0];
                            lblUserName.Text = lstIncomingCall[0][1];
                            break;
                        case (int)Resources.Languages.spanish:
                            lblContact.Text = " Llamando ";
                            txtPanel.Text = lstIncomingCall[0][0];
                            lblUserName.Text = lstIncomingCall[0][1];
                            break;
                        case (int)Resources.Languages.portuguese:
                            lblContact.Text = " Chamada ";
                            txtPanel.Text = lstIncomingCall[0][0];
                            lblUserName.Text = lstIncomingCall[0][1];
                            break;
                    }
                }
                //Reset line
                cmdLinea1.BackColor = Color.FromArgb(188, 218, 156);
                cmdLinea1.FlatAppearance.BorderColor = Color.FromArgb(188, 218, 156);
                cmdLinea1.Font = new Font(cmdLinea4.Font, System.Drawing.FontStyle.Bold);
                cmdLedLine1.BackColor = Color.FromArgb(188, 218, 156);

                // Lines still red keep their colour, so callers waiting on them stay flagged;
                // every other line goes back to pale green with regular text, and the handler then
                // sets line to index 0.
                if (cmdLinea2.BackColor != Color.Red)
                {
                    cmdLinea2.BackColor = Color.FromArgb(216, 233, 197);
                    cmdLedLine2.BackColor = Color.FromArgb(216, 233, 197);
                    cmdLinea2.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
                    cmdLinea2.Font = new Font(cmdLinea4.Font, System.Drawing.FontStyle.Regular);
                }
                if (cmdLinea3.BackColor != Color.Red)
                {
                    cmdLinea3.BackColor = Color.FromArgb(216, 233, 197);
                    cmdLedLine3.BackColor = Color.FromArgb(216, 233, 197);
                    cmdLinea3.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
                    cmdLinea3.Font = new Font(cmdLinea4.Font, System.Drawing.FontStyle.Regular);
                }
                if (cmdLinea4.BackColor != Color.Red)
                {
                    cmdLinea4.BackColor = Color.FromArgb(216, 233, 197);
                    cmdLedLine4.BackColor = Color.FromArgb(216, 233, 197);
                    cmdLinea4.FlatAppearance.BorderColor = Color.FromArgb(216, 233, 197);
                    cmdLinea4.Font = new Font(cmdLinea4.Font, System.Drawing.FontStyle.Regular);
                }
                
                //Número de línea 0->línea 1
                line = 0;
            }
        }
        #endregion
    }
}
