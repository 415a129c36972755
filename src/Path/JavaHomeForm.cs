using System;
using System.IO;
using System.Runtime.CompilerServices;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace JavaPathClass
{
    public class JavaHomeForm : System.Windows.Forms.Form
    {
        public JavaHomeForm()
        {
            this.Load += new EventHandler(JavaHomeForm_Load);

            // Initialize
            m_javaPath = "";
            m_isPathValid = false;

            //This call is required by the Windows Form Designer.
            InitializeComponent();

            labelError.Hide();
            labelJREName.Hide();
            labelJREValue.Hide();
            buttonNext.Enabled = false;
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("Panel1")]
        private System.Windows.Forms.Panel _Panel1;
        [AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;
        [AccessedThroughProperty("Label3")]
        private System.Windows.Forms.Label _Label3;
        [AccessedThroughProperty("buttonBrowse")]
        private System.Windows.Forms.Button _buttonBrowse;
        [AccessedThroughProperty("GroupBox1")]
        private System.Windows.Forms.GroupBox _GroupBox1;
        [AccessedThroughProperty("buttonNext")]
        private System.Windows.Forms.Button _buttonNext;
        [AccessedThroughProperty("buttonCancel")]
        private System.Windows.Forms.Button _buttonCancel;
        [AccessedThroughProperty("textPath")]
        private System.Windows.Forms.TextBox _textPath;
        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        [AccessedThroughProperty("labelError")]
        private System.Windows.Forms.Label _labelError;
        [AccessedThroughProperty("Label5")]
        private System.Windows.Forms.Label _Label5;
        [AccessedThroughProperty("Label4")]
        private System.Windows.Forms.Label _Label4;
        [AccessedThroughProperty("Label6")]
        private System.Windows.Forms.Label _Label6;
        [AccessedThroughProperty("dialogOpenFile")]
        private System.Windows.Forms.OpenFileDialog _dialogOpenFile;
        [AccessedThroughProperty("labelJREValue")]
        private System.Windows.Forms.Label _labelJREValue;
        [AccessedThroughProperty("labelJREName")]
        private System.Windows.Forms.Label _labelJREName;
        [AccessedThroughProperty("linkJava")]
        private System.Windows.Forms.LinkLabel _linkJava;
        [AccessedThroughProperty("linkWellenex")]
        private System.Windows.Forms.LinkLabel _linkWellenex;

        private object m_javaPath;
        private object m_isPathValid;
        private object m_installPath;
        private object m_appPath;

        private const string JAVA_CHECK_BAT = "java.bat";
        private const string FINDIT_BAT = "finditw.bat";
        private const string JAVA_VERSION_FILE = "jre.version";
        private const string JAVA_EXE = "javaw.exe";

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(JavaHomeForm));
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textPath = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.labelJREValue = new System.Windows.Forms.Label();
            this.labelJREName = new System.Windows.Forms.Label();
            this.linkWellenex = new System.Windows.Forms.LinkLabel();
            this.Label4 = new System.Windows.Forms.Label();
            this.linkJava = new System.Windows.Forms.LinkLabel();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.labelError = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.dialogOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.GroupBox1.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // buttonBrowse
            //
            this.buttonBrowse.Location = new System.Drawing.Point(376, 104);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.TabIndex = 6;
            this.buttonBrowse.Text = "Browse...";
            //
            // buttonNext
            //
            this.buttonNext.Location = new System.Drawing.Point(376, 344);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.TabIndex = 3;
            this.buttonNext.Text = "Next";
            //
            // buttonCancel
            //
            this.buttonCancel.Location = new System.Drawing.Point(288, 344);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            //
            // textPath
            //
            this.textPath.Location = new System.Drawing.Point(24, 104);
            this.textPath.Name = "textPath";
            this.textPath.Size = new System.Drawing.Size(336, 20);
            this.textPath.TabIndex = 5;
            this.textPath.Text = "TextBox1";
            //
            // Label1
            //
            this.Label1.Location = new System.Drawing.Point(16, 16);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(448, 32);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "Please select the absolute path to an existing Java Runtime Environment executable (javaw.exe) that will be used by FindIt.";
            //
            // GroupBox1
            //
            this.GroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelJREValue,
                this.labelJREName,
                this.linkWellenex,
                this.Label4,
                this.linkJava,
                this.Label3,
                this.buttonBrowse,
                this.textPath,
                this.Label1,
                this.Label5});
            this.GroupBox1.Location = new System.Drawing.Point(0, 66);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(504, 268);
            this.GroupBox1.TabIndex = 7;
            this.GroupBox1.TabStop = false;
            //
            // labelJREValue
            //
            this.labelJREValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelJREValue.Location = new System.Drawing.Point(136, 128);
            this.labelJREValue.Name = "labelJREValue";
            this.labelJREValue.Size = new System.Drawing.Size(184, 23);
            this.labelJREValue.TabIndex = 14;
            //
            // labelJREName
            //
            this.labelJREName.Location = new System.Drawing.Point(24, 128);
            this.labelJREName.Name = "labelJREName";
            this.labelJREName.Size = new System.Drawing.Size(128, 16);
            this.labelJREName.TabIndex = 13;
            this.labelJREName.Text = "Currenly Selected JRE";
            //
            // linkWellenex
            //
            this.linkWellenex.Location = new System.Drawing.Point(40, 240);
            this.linkWellenex.Name = "linkWellenex";
            this.linkWellenex.Size = new System.Drawing.Size(144, 23);
            this.linkWellenex.TabIndex = 12;
            this.linkWellenex.TabStop = true;
            this.linkWellenex.Text = "http://evnotor.com/findit";
            //
            // Label4
            //
            this.Label4.Location = new System.Drawing.Point(24, 216);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(392, 23);
            this.Label4.TabIndex = 11;
            this.Label4.Text = "Alternatively, you can download FindIt distribution that includes a JRE from";
            //
            // linkJava
            //
            this.linkJava.Location = new System.Drawing.Point(40, 192);
            this.linkJava.Name = "linkJava";
            this.linkJava.Size = new System.Drawing.Size(152, 23);
            this.linkJava.TabIndex = 10;
            this.linkJava.TabStop = true;
            this.linkJava.Text = "http://java.sun.com/j2se";
            //
            // Label3
            //
            this.Label3.Location = new System.Drawing.Point(24, 80);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(184, 16);
            this.Label3.TabIndex = 7;
            this.Label3.Text = "Path to existing javaw.exe file:";
            //
            // Label5
            //
            this.Label5.Location = new System.Drawing.Point(24, 160);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(408, 32);
            this.Label5.TabIndex = 9;
            this.Label5.Text = "FindIt requires Java 2, Standard Edition (J2SE) runtime version 1.4 or higher. The latest version of JRE can be downloaded from";
            //
            // Panel1
            //
            this.Panel1.BackColor = System.Drawing.Color.White;
            this.Panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelError,
                this.Label2});
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(504, 70);
            this.Panel1.TabIndex = 8;
            //
            // labelError
            //
            this.labelError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelError.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.labelError.Location = new System.Drawing.Point(8, 40);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(448, 24);
            this.labelError.TabIndex = 1;
            this.labelError.Text = "The selected JRE does not appear to be supported by FindIt.";
            //
            // Label2
            //
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.Location = new System.Drawing.Point(8, 8);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(448, 32);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Select Java Runtime Environment (JRE) Executable";
            //
            // Label6
            //
            this.Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label6.Location = new System.Drawing.Point(8, 352);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(240, 23);
            this.Label6.TabIndex = 13;
            this.Label6.Text = "All trademarks and registered trademarks are the property of their respective owners.";
            //
            // dialogOpenFile
            //
            this.dialogOpenFile.AddExtension = false;
            this.dialogOpenFile.Filter = "Java Runtime (javaw.exe)|javaw.exe";
            this.dialogOpenFile.Title = "Select Java Runtime Environment";
            //
            // JavaHomeForm
            //
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(496, 382);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.Panel1,
                this.GroupBox1,
                this.buttonCancel,
                this.buttonNext,
                this.Label6});
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(504, 416);
            this.MinimumSize = new System.Drawing.Size(504, 416);
            this.Name = "JavaHomeForm";
            this.Text = "FindIt";
            this.GroupBox1.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal virtual System.Windows.Forms.Label Label5 {
            get { return _Label5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Label5 != null) {}
                _Label5 = value;
                if (_Label5 != null) {}
            }
        }

        internal virtual System.Windows.Forms.Label labelError {
            get { return _labelError; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_labelError != null) {
                    _labelError.Click -= new EventHandler(labelError_Click);
                }
                _labelError = value;
                if (_labelError != null) {
                    _labelError.Click += new EventHandler(labelError_Click);
                }
            }
        }

        internal virtual System.Windows.Forms.Label labelJREName {
            get { return _labelJREName; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_labelJREName != null) {}
                _labelJREName = value;
                if (_labelJREName != null) {}
            }
        }

        internal virtual System.Windows.Forms.Label labelJREValue {
            get { return _labelJREValue; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_labelJREValue != null) {}
                _labelJREValue = value;
                if (_labelJREValue != null) {}
            }
        }

        internal virtual System.Windows.Forms.Button buttonNext {
            get { return _buttonNext; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_buttonNext != null) {
                    _buttonNext.Click -= new EventHandler(buttonNext_Click);
                }
                _buttonNext = value;
                if (_buttonNext != null) {
                    _buttonNext.Click += new EventHandler(buttonNext_Click);
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox textPath {
            get { return _textPath; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_textPath != null) {
                    _textPath.TextChanged -= new EventHandler(textPath_TextChanged);
                }
                _textPath = value;
                if (_textPath != null) {
                    _textPath.TextChanged += new EventHandler(textPath_TextChanged);
                }
            }
        }

        internal virtual System.Windows.Forms.OpenFileDialog dialogOpenFile {
            get { return _dialogOpenFile; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_dialogOpenFile != null) {
                    _dialogOpenFile.FileOk -= new System.ComponentModel.CancelEventHandler(dialogOpenFile_FileOk);
                }
                _dialogOpenFile = value;
                if (_dialogOpenFile != null) {
                    _dialogOpenFile.FileOk += new System.ComponentModel.CancelEventHandler(dialogOpenFile_FileOk);
                }
            }
        }

        internal virtual System.Windows.Forms.LinkLabel linkJava {
            get { return _linkJava; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_linkJava != null) {
                    _linkJava.Click -= new EventHandler(linkJava_Click);
                }
                _linkJava = value;
                if (_linkJava != null) {
                    _linkJava.Click += new EventHandler(linkJava_Click);
                }
            }
        }

        internal virtual System.Windows.Forms.LinkLabel linkWellenex {
            get { return _linkWellenex; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_linkWellenex != null) {
                    _linkWellenex.Click -= new EventHandler(linkWellenex_Click);
                }
                _linkWellenex = value;
                if (_linkWellenex != null) {
                    _linkWellenex.Click += new EventHandler(linkWellenex_Click);
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label1 {
            get { return _Label1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Label1 != null) {
                    _Label1.Click -= new EventHandler(Label1_Click);
                }
                _Label1 = value;
                if (_Label1 != null) {
                    _Label1.Click += new EventHandler(Label1_Click);
                }
            }
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox1 {
            get { return _GroupBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_GroupBox1 != null) {
                    _GroupBox1.Enter -= new EventHandler(GroupBox1_Enter);
                }
                _GroupBox1 = value;
                if (_GroupBox1 != null) {
                    _GroupBox1.Enter += new EventHandler(GroupBox1_Enter);
                }
            }
        }

        internal virtual System.Windows.Forms.Panel Panel1 {
            get { return _Panel1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Panel1 != null) {}
                _Panel1 = value;
                if (_Panel1 != null) {}
            }
        }

        internal virtual System.Windows.Forms.Label Label6 {
            get { return _Label6; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Label6 != null) {}
                _Label6 = value;
                if (_Label6 != null) {}
            }
        }

        internal virtual System.Windows.Forms.Label Label2 {
            get { return _Label2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Label2 != null) {
                    _Label2.Click -= new EventHandler(Label2_Click);
                }
                _Label2 = value;
                if (_Label2 != null) {
                    _Label2.Click += new EventHandler(Label2_Click);
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label3 {
            get { return _Label3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Label3 != null) {
                    _Label3.Click -= new EventHandler(Label3_Click);
                }
                _Label3 = value;
                if (_Label3 != null) {
                    _Label3.Click += new EventHandler(Label3_Click);
                }
            }
        }

        internal virtual System.Windows.Forms.Button buttonBrowse {
            get { return _buttonBrowse; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_buttonBrowse != null) {
                    _buttonBrowse.Click -= new EventHandler(buttonBrowse_Click);
                }
                _buttonBrowse = value;
                if (_buttonBrowse != null) {
                    _buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label4 {
            get { return _Label4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Label4 != null) {}
                _Label4 = value;
                if (_Label4 != null) {}
            }
        }

        internal virtual System.Windows.Forms.Button buttonCancel {
            get { return _buttonCancel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_buttonCancel != null) {
                    _buttonCancel.Click -= new EventHandler(buttonCancel_Click);
                }
                _buttonCancel = value;
                if (_buttonCancel != null) {
                    _buttonCancel.Click += new EventHandler(buttonCancel_Click);
                }
            }
        }

        public void setInstallPath(object installPath)
        {
            m_installPath = installPath;
        }

        public void setAppPath(object appPath)
        {
            m_appPath = appPath;
        }

        public void setJavaPath(object jreHome)
        {
            m_javaPath = Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(jreHome, "\\bin\\javaw.exe");
            textPath.Text = Convert.ToString(m_javaPath);
            this.dialogOpenFile.InitialDirectory = Convert.ToString(jreHome);
        }

        public object getJavaPath()
        {
            return m_javaPath;
        }

        private void JavaHomeForm_Load(object sender, EventArgs e)
        {
        }

        private void LinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        }

        private void Label1_Click(object sender, EventArgs e)
        {
        }

        private void OpenFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void textPath_TextChanged(object sender, EventArgs e)
        {
        }

        private void GroupBox1_Enter(object sender, EventArgs e)
        {
        }

        private void Label2_Click(object sender, EventArgs e)
        {
        }

        private void Label3_Click(object sender, EventArgs e)
        {
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK
                == this.dialogOpenFile.ShowDialog())
            {
                textPath.Text = this.dialogOpenFile.FileName;
                object oldJavaPath = m_javaPath;
                m_javaPath = this.dialogOpenFile.FileName;
                if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectNotEqual(m_javaPath, oldJavaPath, false))
                {
                    checkJre();
                }
            }
        }

        private void labelError_Click(object sender, EventArgs e)
        {
        }

        public void checkJre()
        {
            object jreBatchPath;
            object isJREValid = false;
            jreBatchPath = Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(m_installPath, JAVA_CHECK_BAT);
            object versionFilePath = Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(m_installPath, JAVA_VERSION_FILE);
            object versionString = "";
            object cmdArgs;
            cmdArgs = Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject("\"", jreBatchPath), "\" \""), m_javaPath), "\" \""), versionFilePath), "\"");
            if (System.IO.File.Exists(Convert.ToString(m_javaPath)) && System.IO.File.Exists(Convert.ToString(jreBatchPath)))
            {
                try
                {
                    Interaction.Shell(Convert.ToString(cmdArgs), AppWinStyle.Hide, true, -1);
                    if (System.IO.File.Exists(Convert.ToString(versionFilePath)))
                    {
                        System.IO.StreamReader versionFile = System.IO.File.OpenText(Convert.ToString(versionFilePath));
                        object contents;
                        contents = versionFile.ReadToEnd();
                        versionFile.Close();
                        object startParse;
                        object endParse;
                        object quotePos = -1;
                        object endPos = -1;
                        object doubleVer;
                        startParse = Convert.ToString(contents).IndexOf("version \"");
                        endParse = Microsoft.VisualBasic.CompilerServices.Operators.AddObject(startParse, 9);
                        if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectGreaterEqual(startParse, 0, false))
                        {
                            quotePos = Convert.ToString(contents).IndexOf("\"", Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Microsoft.VisualBasic.CompilerServices.Operators.AddObject(endParse, 1)));
                            endPos = Convert.ToString(contents).IndexOf(".", Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(endParse));
                        }
                        if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectGreater(endPos, 0, false))
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectGreater(endPos, 0, false))
                            {
                                versionString = Convert.ToString(contents).Substring(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(endParse), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Microsoft.VisualBasic.CompilerServices.Operators.SubtractObject(quotePos, endParse)));
                            }
                            endPos = Convert.ToString(contents).IndexOf(".", Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Microsoft.VisualBasic.CompilerServices.Operators.AddObject(endPos, 1)));
                            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectLess(endPos, 1, false))
                            {
                                endPos = Convert.ToString(contents).Length;
                            }
                            else
                            {
                                endPos = Microsoft.VisualBasic.CompilerServices.Operators.SubtractObject(endPos, 1);
                            }
                            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectGreater(endParse, 0, false) & Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectGreater(endPos, 0, false))
                            {
                                object versionNo;
                                versionNo = Convert.ToString(contents).Substring(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(endParse), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Microsoft.VisualBasic.CompilerServices.Operators.AddObject(Microsoft.VisualBasic.CompilerServices.Operators.SubtractObject(endPos, endParse), 1)));
                                doubleVer = Convert.ToDouble(versionNo, System.Globalization.CultureInfo.InvariantCulture);
                                if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectGreaterEqual(doubleVer, 1.4, false))
                                {
                                    isJREValid = true;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    isJREValid = true;
                }
            }
            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectNotEqual(versionString, "", false))
            {
                labelJREValue.Text = Convert.ToString(versionString);
                labelJREValue.Show();
                labelJREName.Show();
            }
            else
            {
                labelJREValue.Hide();
                labelJREName.Hide();
            }
            if (Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.Operators.NotObject(isJREValid)))
            {
                m_isPathValid = false;
                labelError.Show();
                buttonNext.Enabled = false;
            }
            else
            {
                labelError.Hide();
                m_isPathValid = true;
                buttonNext.Enabled = true;
            }
        }

        private void dialogOpenFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectNotEqual(textPath.Text, m_javaPath, false))
            {
                m_javaPath = textPath.Text;
                checkJre();
                if (Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.Operators.NotObject(m_isPathValid)))
                {
                    return;
                }
            }
            object finditBatch = Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(m_appPath, FINDIT_BAT);
            object jreDir = "jre\\bin";
            if (System.IO.File.Exists(Convert.ToString(m_javaPath)))
            {
                jreDir = System.IO.Directory.GetParent(Convert.ToString(m_javaPath)).FullName;
            }
            object cmd = "start /B javaw.exe -mx64m -cp classes\\findit.jar;thirdparty\\jakarta-oro-2.0.8.jar com.evnotor.findit.FindIt";
            if (System.IO.File.Exists(Convert.ToString(finditBatch)))
            {
                StreamWriter batchFile = System.IO.File.CreateText(Convert.ToString(finditBatch));
                try
                {
                    batchFile.WriteLine("@echo off");
                    batchFile.WriteLine(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject(Microsoft.VisualBasic.CompilerServices.Operators.ConcatenateObject("SET PATH=\"", jreDir), "\";%PATH%"));
                    batchFile.WriteLine(cmd);
                    batchFile.WriteLine("exit");
                }
                catch (Exception)
                {
                }
                finally
                {
                    try
                    {
                        batchFile.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void linkJava_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(linkJava.Text);
        }

        private void linkWellenex_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(linkWellenex.Text);
        }
    }
}
