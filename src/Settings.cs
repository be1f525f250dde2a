/*
 * A fixed-size settings dialog that edits options held both in static fields on Main and as child
 * elements of a Library element in an XML config file reached through the shared stream Main.fs,
 * and that runs two license activations. The constructor copies Main's values into the controls,
 * and Update writes them back to Main and rewrites the file. The trial and PRO buttons each start
 * a BackgroundWorker whose DoWork records an install fingerprint, sends a GET request and keeps
 * the reply in answer. The matching RunWorkerCompleted handler stores that reply in the registry,
 * decrypts it back, checks its expiry, records the license in the file and registry, and exits
 * once the matching version flag on Main is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;

using Microsoft.Win32;

using System.Windows.Forms;

using System.Net;
using System.Xml;
using System.Diagnostics;
using System.Threading;


namespace PRILEDOR
{
	/// <summary>
	/// Description of SettingsForm.
	/// </summary>
	public class Settings : Form
	{
		/// <summary>
		/// Shared by both workers: each DoWork sets it to null first and fills it only when a
		/// response arrives, and the completed handlers read it on the UI thread.
		/// </summary>
		private string answer; //query answer to the license server		
		
		private System.Windows.Forms.CheckBox checkBoxPreviewCommands;
		private System.Windows.Forms.CheckBox checkBoxDebugMode;
		private System.Windows.Forms.Button buttonSettingUpdate;
		private System.Windows.Forms.Label labelConnTimeout;
		private System.Windows.Forms.TextBox textBoxTimeout;
		private System.Windows.Forms.Label labelConnTimeoutComment;
		private System.Windows.Forms.Button buttonEnableTrial;
		private System.Windows.Forms.TextBox textBoxEmail;
		private System.Windows.Forms.Label labelEmail;
		private System.Windows.Forms.Label labelLicenseKey;
		private System.Windows.Forms.TextBox textBoxLicenseKEY;
		private System.Windows.Forms.Button buttonValidateLicense;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Each worker runs DoWork on a thread-pool thread and raises RunWorkerCompleted back on
		/// the UI thread that started it.
		/// </summary>
		private System.ComponentModel.BackgroundWorker backgroundWorkerGetTrial;
		private System.ComponentModel.BackgroundWorker backgroundWorkerGetPRO;
		private System.Windows.Forms.CheckBox checkBoxKeepConfig;
		private System.Windows.Forms.TextBox textBoxMaxSavedConfig;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components = null;
		
		
		/// <summary>
		/// Needs Main.fs to be open already, since the document is loaded through it; the control
		/// values come from Main's static fields, not from the parsed document.
		/// </summary>
		public Settings()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Any existing trial, expired trial or PRO state blocks requesting a new trial, while
			// the PRO validation button stays enabled.
			if(Main.ver_demo||Main.ver_demo_expired||Main.ver_pro) buttonEnableTrial.Enabled=false;
			
			XmlDocument doc = new XmlDocument();
			Main.fs.Position = 0;
			doc.Load(Main.fs);
			
			//load debugmode option
			checkBoxDebugMode.Checked=Main.debug;
			
			//load preview commands option
			checkBoxPreviewCommands.Checked=Main.previewCMD;
			
			//load timeout time			
			textBoxTimeout.Text=Main.timeoutMS.ToString();
			
			//get last config of swtich
			checkBoxKeepConfig.Checked = Main.KeepConfig;
			
			//max saved config
			textBoxMaxSavedConfig.Text=Main.MaxConfig.ToString();
			
		}	
		
		
		//click on update
		void buttonSettingUpdate_Click(object sender, EventArgs e)
		{
			//loading regualr XML Document
			XmlDocument doc = new XmlDocument();
			// Rewind the shared stream so Load reads the whole file from its start.
			Main.fs.Position = 0;
			
			
			doc.Load(Main.fs);

			//create parent nodo
			XmlNode parent = doc.SelectSingleNode("descendant::Library");
			
			
			//Debug
			XmlNode RemNode=doc.SelectSingleNode("descendant::Library/Debug");
			// Each setting follows one pattern: build a fresh element, append it under Library,
			// update Main, then either append again (AppendChild only moves a node already in the
			// tree) or swap it into the old element's place with ReplaceChild, so an existing
			// element is replaced rather than duplicated.
			XmlElement node = doc.CreateElement("Debug");
			node.InnerText=this.checkBoxDebugMode.Checked.ToString();
			parent.AppendChild(node);
			Main.debug=checkBoxDebugMode.Checked;
			if(RemNode==null){
				parent.AppendChild(node);
			}else{
				RemNode.ParentNode.ReplaceChild(node,RemNode);
			}
			
			//PreviewCMD   use ReplaceChild function
			RemNode=doc.SelectSingleNode("descendant::Library/PreviewCMD");
			node = doc.CreateElement("PreviewCMD");
			node.InnerText=this.checkBoxPreviewCommands.Checked.ToString();
			parent.AppendChild(node);
			Main.previewCMD=checkBoxPreviewCommands.Checked;
			if(RemNode==null){
				parent.AppendChild(node);
			}else{
				RemNode.ParentNode.ReplaceChild(node,RemNode);
			}
			
			//set save swith config on file
			RemNode=doc.SelectSingleNode("descendant::Library/KeepConfig");
			node = doc.CreateElement("KeepConfig");
			node.InnerText=this.checkBoxKeepConfig.Checked.ToString();
			parent.AppendChild(node);
			Main.KeepConfig=checkBoxKeepConfig.Checked;
			if(RemNode==null){
				parent.AppendChild(node);
			}else{
				RemNode.ParentNode.ReplaceChild(node,RemNode);
			}
			
			//set save max switch config on file
			RemNode=doc.SelectSingleNode("descendant::Library/MaxSavedConfig");
			node = doc.CreateElement("MaxSavedConfig");
			node.InnerText=this.textBoxMaxSavedConfig.Text;
			parent.AppendChild(node);
			// Unparseable text such as "abc" or an empty box sets MaxConfig to 0, while the file
			// still keeps the raw text written just above.
			try{ Main.MaxConfig=Int32.Parse(textBoxMaxSavedConfig.Text);}catch{Main.MaxConfig=0;}
			if(RemNode==null){
				parent.AppendChild(node);
			}else{
				RemNode.ParentNode.ReplaceChild(node,RemNode);
			}
			
			//Timeout
			RemNode=doc.SelectSingleNode("descendant::Library/TimeoutMs");
			node = doc.CreateElement("TimeoutMs");
			node.InnerText=this.textBoxTimeout.Text;
			parent.AppendChild(node);
			// Example: "250" gives 250 in Main.timeoutMS, while "fast" leaves 0 in Main but "fast"
			// in the TimeoutMs element.
			try{Main.timeoutMS=Int32.Parse(textBoxTimeout.Text);}catch{ Main.timeoutMS=0;}

			if(RemNode==null){
				parent.AppendChild(node);
			}else{
				RemNode.ParentNode.ReplaceChild(node,RemNode);
			}
			
			//overwrite the xml file
			Main.fs.Close();
			// FileMode.Truncate needs the file to exist and empties it, so the saved document
			// fully replaces the old content; the new stream stays in Main.fs for later readers.
			Main.fs=new FileStream(Main.path+"/PRILEDOR.xml", FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
			doc.Save(Main.fs);
			
			//close the form
			Close();
		}
		
		
		//enable trial for the PRO version
		void buttonEnableTrial_Click(object sender, EventArgs e)
		{			
			
			//email mandatory
			if(textBoxEmail.Text=="" || !Main.isValidEmail(textBoxEmail.Text)){
				// The empty check comes first, and Main.isValidEmail decides the rest.
				MessageBox.Show("A valid email is mandatory for activate the trial");
			}else{
				// IsBusy guards against a second RunWorkerAsync while the worker is still running,
				// and the disabled button blocks more clicks until RunWorkerCompleted restores it.
				if (!backgroundWorkerGetTrial.IsBusy)
				{
					buttonEnableTrial.Text="Contacting license server...";
					buttonEnableTrial.Enabled=false;
					backgroundWorkerGetTrial.RunWorkerAsync();
				}
			}
		}
		
		
		
		
		//start a thread to query the license server
		private void backgroundWorkerGetTrial_DoWork(object sender, DoWorkEventArgs e)
		{
			// Cleared first so a failed request leaves null, which RunWorkerCompleted treats as a
			// connection error and skips.
			answer=null;
			// Must run before the URL is built, because it sets Main.installID, which is sent as
			// the installID parameter; it also rewrites the config file.
			generateSaveFinger();//generate and save the unique installation key
			
			
			string url = "http://api.priledor.example/license/validate.php";
			//build the HTTP GET string
			url=url+"?installID="+Uri.EscapeDataString(Main.installID)+"&mail="+Uri.EscapeDataString(textBoxEmail.Text)+"&product="+1;
				
			//start comunication
			HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(url);
			
			myReq.Method = "GET";
			myReq.ProtocolVersion = HttpVersion.Version11;
			// A redirect reply is not followed to another location.
			myReq.AllowAutoRedirect = false;
			myReq.Accept = "*/*";
			myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
			myReq.Headers.Add("Accept-Language", "en-us");
			myReq.KeepAlive=true;

			HttpWebResponse myResp=null;

			// GetResponse throws WebException on connection failures and on error status codes
			// such as 404 or 500, leaving myResp null and so answer null.
			try{
				myResp = (HttpWebResponse)myReq.GetResponse();
			}catch(WebException){
				Main.log("Can't connect to server web for get trial");
				MessageBox.Show("Can't connect to server");
			}
			
			if(myResp!=null){				
				// The whole body becomes answer, and the completed handler compares it to exact
				// strings, so "-1" with a trailing newline would fall through to the token branch.
				StreamReader reader = new StreamReader(myResp.GetResponseStream());
				answer = reader.ReadToEnd();
				Main.log("Answer from web server received");
			}
			
			
		}//worker trial done
		
		
		
		
		//ok the license server has responded
		
		void backgroundWorkerGetTrial_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread after DoWork, so the button is restored first, and a null
			// answer does nothing beyond that.
			buttonEnableTrial.Text="Enable the 30 days trial of PRO version";
			buttonEnableTrial.Enabled=true;
			
			//error on connection
			if(answer!=null){
				// Reply codes as the code reads them: "-1" reports a disabled license, "0" an
				// invalid one, and any other text is taken as an encrypted token.
				if(answer== "-1"){
					MessageBox.Show("The license has already been installed three times and it had been disabled.");
				}else if(answer== "0" || answer== null){
					MessageBox.Show("Invalid license.");
				}else{
					//got the token save on registry					
					RegistryKey rk = Registry.LocalMachine;
					// Opened writable because the token and later VerDemo and DemoExpireDate are
					// written through sk1; OpenSubKey returns null when the key does not exist.
					RegistryKey sk1 = rk.OpenSubKey("SOFTWARE\\PRILEDOR\\PRILEDOR",true);
						
					//check null for regedit
					if( sk1== null){
						Main.log("RegKey is null");
					}else{
						sk1.SetValue("token",answer);
					}
					
					//start checking the token
					RegistryKey myKey=Registry.LocalMachine;
					// The token is read back from the registry instead of being taken from answer,
					// so decryption works on whatever the key now holds.
					myKey= myKey.OpenSubKey("SOFTWARE\\PRILEDOR\\PRILEDOR");
					if (myKey !=null){
						//got the regedit value for "token"
						string encryptedToken=(string)myKey.GetValue("token");
						if(encryptedToken!=null && encryptedToken!="" ){
							try{
								//first decrypt it
								Crypto3DES cry=new Crypto3DES();
								// Every NUL character is removed from the decrypted text before it
								// is split.
								string strToken=cry.Decrypt3DES(encryptedToken).Replace("\0",string.Empty);
								//split the value: email%product%expiredate
								string[] pp =strToken.Split(new char[]{'%'});
								string email=pp[0];
								string product=pp[1];
								string expireTime=pp[2];
								
								
								
								//verify date
								DateTime ld=DateTime.Parse(expireTime);
									
								// DateTime.Parse above uses the current culture, and the token is
								// accepted while now is at or before that instant; a parse failure
								// goes to the catch.
								if(DateTime.Now <= ld){
									
									//saving local database
									XmlDocument doc = new XmlDocument();
									// Rewind again, because generateSaveFinger in DoWork replaced
									// Main.fs with a new stream left at the end of its write.
									Main.fs.Position = 0;
									doc.Load(Main.fs);

									//create parent nodo
									XmlNode parent = doc.SelectSingleNode("descendant::Library");
									
									// Same replace-or-append pattern as the Update handler;
									// setting Main.ver_demo here is what triggers Application.Exit
									// at the end.
									XmlNode VRem=doc.SelectSingleNode("descendant::Library/VerDemo");
									XmlElement VElem=doc.CreateElement("VerDemo");
									VElem.InnerText="true";
									parent.AppendChild(VElem);
									Main.ver_demo=true;
									if(VRem==null){
										parent.AppendChild(VElem);
									}else{
										VRem.ParentNode.ReplaceChild(VElem,VRem);
									}
									sk1.SetValue("VerDemo", "true");
									
									
									XmlNode DERem=doc.SelectSingleNode("descendant::Library/DemoExpireDate");
									XmlElement DEElem=doc.CreateElement("DemoExpireDate");
									// ld.ToString() writes the expiry in the current culture's
									// default format.
									DEElem.InnerText=ld.ToString();
									parent.AppendChild(DEElem);
									if(DERem==null){
										parent.AppendChild(DEElem);
									}else{
										DERem.ParentNode.ReplaceChild(DEElem,DERem);
									}
									
									
									//rewrite config file
									Main.fs=new FileStream(Main.path+"/PRILEDOR.xml", FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
									// The truncating stream opened just above receives the whole
									// updated document.
									doc.Save(Main.fs);
									
									// RegistryKey.SetValue stores a DateTime as its string form, a
									// REG_SZ value.
									sk1.SetValue("DemoExpireDate", ld);
									
									Main.log("Valid license expire on "+ld);
									MessageBox.Show("30 days trial of PRILEDOR started. Restart the application and enjoy it!");
								}else{
									Main.log("Got an expired license?? "+DateTime.Now+" VS "+ld);
									MessageBox.Show("Invalid license.");
								}
							}
							catch(Exception ex){
								// Any failure in decrypting, splitting, parsing or saving ends
								// here, shown with message and stack trace and logged.
								MessageBox.Show("Invalid license. "+ex.Message+" "+ex.StackTrace);
								Main.log("Error: "+ex.Message+" "+ex.StackTrace);
							}
						}else{
							Main.log("Token not found!");
						}
					}else{
						Main.log("RegKey not found!");
					}
				}
				
			}else{
				//do nothing: connection error
			}
		
			
			// Exits whenever ver_demo is true after this handler, which a successful activation
			// above ensures, so the next start reads the new state.
			if(Main.ver_demo == true )
				Application.Exit();
			
		}//worker done
		
		
		
		
		/**************** pro licenses gathering *************************************/
		
		
		void Settings_Load(object sender, EventArgs e)
		{
		}
		
		
		
		/// <summary>
		/// Requires a valid email and a non-empty key before starting the PRO worker, with the same
		/// IsBusy check and disabled button keeping one request in flight.
		/// </summary>
		void buttonValidateLicense_Click(object sender, EventArgs e)
		{
			//email mandatory
			if(textBoxEmail.Text=="" || !Main.isValidEmail(textBoxEmail.Text)){
				MessageBox.Show("A valid email is mandatory for activate the trial");
			}else if(textBoxLicenseKEY.Text==""){
				MessageBox.Show("A valid KEY is mandatory for activate the trial");
			}else{
				if (!backgroundWorkerGetPRO.IsBusy)
				{
					buttonValidateLicense.Text="Contacting license server...";
					buttonValidateLicense.Enabled=false;
					backgroundWorkerGetPRO.RunWorkerAsync();
				}
			}
		}//end click
		
		
		
		/// <summary>
		/// Computes the installation fingerprint, records it in Main.installID and as InstallID in
		/// the config file, and leaves Main.fs as a fresh stream over the rewritten file, which is
		/// why later readers rewind it first. It runs on the worker thread.
		/// </summary>
		private void generateSaveFinger(){
			
			//generate the unique id for the installed application
			string fingerPrint;
			
			try{
				FingerPrint fp= new FingerPrint();//fingerprint
				fingerPrint=fp.Value();//finger print
			}catch{
				// Any exception from FingerPrint yields this fixed value, so every such
				// installation sends the same installID.
				fingerPrint="Linux";
			}
			
			//loading regualr XML Document
			XmlDocument doc = new XmlDocument();
			Main.fs.Position = 0;
			doc.Load(Main.fs);
			
			//create parent nodo
			XmlNode parent = doc.SelectSingleNode("descendant::Library");
			XmlNode RemNode=doc.SelectSingleNode("descendant::Library/InstallID");
			XmlElement node = doc.CreateElement("InstallID");
			node.InnerText=fingerPrint;
			parent.AppendChild(node);
			// Set before the caller builds its URL, which reads Main.installID.
			Main.installID=fingerPrint;
			if(RemNode==null){
				parent.AppendChild(node);
			}else{
				RemNode.ParentNode.ReplaceChild(node,RemNode);
			}			
			
			//overwrite the xml file
			Main.fs=new FileStream(Main.path+"/PRILEDOR.xml", FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
			doc.Save(Main.fs);
		}
		
		
		
		//start a thread to query the license server
		private void backgroundWorkerGetPRO_DoWork(object sender, DoWorkEventArgs e)
		{
			// Same sequence as the trial worker, except that the request also carries the escaped
			// license key.
			answer=null;
			generateSaveFinger();//generate and save the unique installation key
			
			
			string url = "http://api.priledor.example/license/validate.php";
			//build the HTTP GET string
			url=url+"?installID="+Uri.EscapeDataString(Main.installID)+"&mail="+Uri.EscapeDataString(textBoxEmail.Text)+"&key="+Uri.EscapeDataString(textBoxLicenseKEY.Text)+"&product="+1;
				
			//start comunication
			HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(url);
			
			myReq.Method = "GET";
			myReq.ProtocolVersion = HttpVersion.Version11;
			myReq.AllowAutoRedirect = false;
			myReq.Accept = "*/*";
			myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
			myReq.Headers.Add("Accept-Language", "en-us");
			myReq.KeepAlive=true;
			
			HttpWebResponse myResp=null;
			
			try{
				// On failure only a message is shown, nothing is logged here, and answer stays
				// null.
				myResp = (HttpWebResponse)myReq.GetResponse();
			}catch(WebException){
				MessageBox.Show("Can't connect to the license server");
			}
			
			if(myResp!=null){	
				StreamReader reader = new StreamReader(myResp.GetResponseStream());
				answer = reader.ReadToEnd();
			}
			
			
		}//worker pro done
		
		
		
		//the validation thread has returned
		void backgroundWorkerGetPRO_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Mirrors the trial completion handler but records VerPRO and PROExpireDate and sets
			// Main.ver_pro.
			buttonValidateLicense.Text="Validate PRO license";
			buttonValidateLicense.Enabled=true;
			
			//error on connection
			if(answer!=null){
				if(answer== "-1"){
					MessageBox.Show("The license has already been installed three times and it had been disabled.");
				}else if(answer== "0" || answer== null){
					MessageBox.Show("Invalid license.");
				}else{
					//got the token save on registry					
					RegistryKey rk = Registry.LocalMachine;
					RegistryKey sk1 = rk.OpenSubKey("SOFTWARE\\PRILEDOR\\PRILEDOR",true);
						
					//check null for regedit
					if( sk1== null){
						Main.log("RegKey is null");
					}else{
						sk1.SetValue("token",answer);
					}
					
					//start checking the token
					RegistryKey myKey=Registry.LocalMachine;
					myKey= myKey.OpenSubKey("SOFTWARE\\PRILEDOR\\PRILEDOR");
					if (myKey !=null){
						//got the regedit value for "token"
						string encryptedToken=(string)myKey.GetValue("token");
						if(encryptedToken!=null && encryptedToken!="" ){
							try{
								//first decrypt it
								Crypto3DES cry=new Crypto3DES();
								string strToken=cry.Decrypt3DES(encryptedToken).Replace("\0",string.Empty);
								
								//split the value: email%product%expiredate
								string[] pp =strToken.Split(new char[]{'%'});
								string email=pp[0];
								string product=pp[1];
								string expireTime=pp[2];
								
								
								//verify date
								DateTime ld=DateTime.Parse(expireTime);
									
								// Same acceptance rule: the license is valid while now is not
								// later than the parsed expiry.
								if(DateTime.Now <= ld){
									
									//saving local database
									XmlDocument doc = new XmlDocument();
									Main.fs.Position = 0;
									doc.Load(Main.fs);

									//create parent nodo
									XmlNode parent = doc.SelectSingleNode("descendant::Library");
									
									XmlNode VRem=doc.SelectSingleNode("descendant::Library/VerPRO");
									XmlElement VElem=doc.CreateElement("VerPRO");
									VElem.InnerText="true";
									parent.AppendChild(VElem);
									// Setting ver_pro here makes the check at the end exit the
									// application.
									Main.ver_pro=true;
									if(VRem==null){
										parent.AppendChild(VElem);
									}else{
										VRem.ParentNode.ReplaceChild(VElem,VRem);
									}
									sk1.SetValue("VerPRO", "true");
									
									
									XmlNode DERem=doc.SelectSingleNode("descendant::Library/PROExpireDate");
									XmlElement DEElem=doc.CreateElement("PROExpireDate");
									DEElem.InnerText=ld.ToString();
									parent.AppendChild(DEElem);
									if(DERem==null){
										parent.AppendChild(DEElem);
									}else{
										DERem.ParentNode.ReplaceChild(DEElem,DERem);
									}
									
									
									//rewrite config file
									Main.fs=new FileStream(Main.path+"/PRILEDOR.xml", FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite);
									doc.Save(Main.fs);
									
									sk1.SetValue("PROExpireDate", ld);
									Main.log("Valid license expire on "+ld);
									MessageBox.Show("PRO license of PRILEDOR started. Restart the application and enjoy it!");
								}else{
									Main.log("Got an expired license?? "+DateTime.Now+" VS "+ld);
									MessageBox.Show("Invalid license.");
								}
							}
							catch(Exception ex){
								MessageBox.Show("Invalid license. "+ex.Message+" "+ex.StackTrace);
								Main.log("Error: "+ex.Message+" "+ex.StackTrace);
							}
						}else{
							Main.log("Token not found!");
						}
					}else{
						Main.log("RegKey not found!");
					}
				}
				
			}else{
				//do nothing: connection error
			}
		
			
			// Also true when ver_pro was already set before this validation, because the
			// constructor leaves the PRO button enabled for existing licenses.
			if(Main.ver_pro == true )
				Application.Exit();
			
		}
		
		
		
		/// <summary>
		/// Releases the designer-created components before the base Form disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}
		
		/// <summary>
		/// Creates each control, sets its layout and text, wires the click handlers and both
		/// workers' DoWork and RunWorkerCompleted events, and adds the controls to the form, with
		/// SuspendLayout and ResumeLayout batching the layout work.
		/// </summary>
		void InitializeComponent()
		{
			this.checkBoxPreviewCommands = new System.Windows.Forms.CheckBox();
			this.checkBoxDebugMode = new System.Windows.Forms.CheckBox();
			this.buttonSettingUpdate = new System.Windows.Forms.Button();
			this.labelConnTimeout = new System.Windows.Forms.Label();
			this.textBoxTimeout = new System.Windows.Forms.TextBox();
			this.labelConnTimeoutComment = new System.Windows.Forms.Label();
			this.buttonEnableTrial = new System.Windows.Forms.Button();
			this.textBoxEmail = new System.Windows.Forms.TextBox();
			this.labelEmail = new System.Windows.Forms.Label();
			this.labelLicenseKey = new System.Windows.Forms.Label();
			this.textBoxLicenseKEY = new System.Windows.Forms.TextBox();
			this.buttonValidateLicense = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.backgroundWorkerGetTrial = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorkerGetPRO = new System.ComponentModel.BackgroundWorker();
			this.checkBoxKeepConfig = new System.Windows.Forms.CheckBox();
			this.textBoxMaxSavedConfig = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// checkBoxPreviewCommands
			// 
			this.checkBoxPreviewCommands.AutoSize = true;
			this.checkBoxPreviewCommands.Location = new System.Drawing.Point(22, 139);
			this.checkBoxPreviewCommands.Name = "checkBoxPreviewCommands";
			this.checkBoxPreviewCommands.Size = new System.Drawing.Size(280, 17);
			this.checkBoxPreviewCommands.TabIndex = 0;
			this.checkBoxPreviewCommands.Text = "Preview commands before sending them to the device";
			this.checkBoxPreviewCommands.UseVisualStyleBackColor = true;
			// 
			// checkBoxDebugMode
			// 
			this.checkBoxDebugMode.AutoSize = true;
			this.checkBoxDebugMode.Location = new System.Drawing.Point(22, 161);
			this.checkBoxDebugMode.Name = "checkBoxDebugMode";
			this.checkBoxDebugMode.Size = new System.Drawing.Size(118, 17);
			this.checkBoxDebugMode.TabIndex = 1;
			this.checkBoxDebugMode.Text = "Enable debug mode";
			this.checkBoxDebugMode.UseVisualStyleBackColor = true;
			// 
			// buttonSettingUpdate
			// 
			this.buttonSettingUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonSettingUpdate.Location = new System.Drawing.Point(22, 297);
			this.buttonSettingUpdate.Name = "buttonSettingUpdate";
			this.buttonSettingUpdate.Size = new System.Drawing.Size(79, 23);
			this.buttonSettingUpdate.TabIndex = 2;
			this.buttonSettingUpdate.Text = "Update";
			this.buttonSettingUpdate.UseVisualStyleBackColor = true;
			this.buttonSettingUpdate.Click += new System.EventHandler(this.buttonSettingUpdate_Click);
			// 
			// labelConnTimeout
			// 
			this.labelConnTimeout.AutoSize = true;
			this.labelConnTimeout.Location = new System.Drawing.Point(22, 194);
			this.labelConnTimeout.Name = "labelConnTimeout";
			this.labelConnTimeout.Size = new System.Drawing.Size(99, 13);
			this.labelConnTimeout.TabIndex = 3;
			this.labelConnTimeout.Text = "Connection timeout";
			// 
			// textBoxTimeout
			// 
			this.textBoxTimeout.Location = new System.Drawing.Point(128, 191);
			this.textBoxTimeout.Name = "textBoxTimeout";
			this.textBoxTimeout.Size = new System.Drawing.Size(58, 21);
			this.textBoxTimeout.TabIndex = 4;
			// 
			// labelConnTimeoutComment
			// 
			this.labelConnTimeoutComment.AutoSize = true;
			this.labelConnTimeoutComment.Location = new System.Drawing.Point(189, 197);
			this.labelConnTimeoutComment.Name = "labelConnTimeoutComment";
			this.labelConnTimeoutComment.Size = new System.Drawing.Size(165, 13);
			this.labelConnTimeoutComment.TabIndex = 5;
			this.labelConnTimeoutComment.Text = "(from 100ms to >500 high latency)";
			// 
			// buttonEnableTrial
			// 
			this.buttonEnableTrial.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonEnableTrial.ForeColor = System.Drawing.Color.Red;
			this.buttonEnableTrial.Location = new System.Drawing.Point(216, 90);
			this.buttonEnableTrial.Name = "buttonEnableTrial";
			this.buttonEnableTrial.Size = new System.Drawing.Size(178, 23);
			this.buttonEnableTrial.TabIndex = 6;
			this.buttonEnableTrial.Text = "Enable the 30 days trial of PRO version";
			this.buttonEnableTrial.UseVisualStyleBackColor = true;
			this.buttonEnableTrial.Click += new System.EventHandler(this.buttonEnableTrial_Click);
			// 
			// textBoxEmail
			// 
			this.textBoxEmail.Location = new System.Drawing.Point(136, 12);
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.Size = new System.Drawing.Size(118, 21);
			this.textBoxEmail.TabIndex = 7;
			// 
			// labelEmail
			// 
			this.labelEmail.AutoSize = true;
			this.labelEmail.Location = new System.Drawing.Point(22, 15);
			this.labelEmail.Name = "labelEmail";
			this.labelEmail.Size = new System.Drawing.Size(96, 13);
			this.labelEmail.TabIndex = 8;
			this.labelEmail.Text = "Your email address";
			// 
			// labelLicenseKey
			// 
			this.labelLicenseKey.AutoSize = true;
			this.labelLicenseKey.Location = new System.Drawing.Point(22, 47);
			this.labelLicenseKey.Name = "labelLicenseKey";
			this.labelLicenseKey.Size = new System.Drawing.Size(61, 13);
			this.labelLicenseKey.TabIndex = 11;
			this.labelLicenseKey.Text = "License KEY";
			// 
			// textBoxLicenseKEY
			// 
			this.textBoxLicenseKEY.Location = new System.Drawing.Point(136, 44);
			this.textBoxLicenseKEY.Name = "textBoxLicenseKEY";
			this.textBoxLicenseKEY.Size = new System.Drawing.Size(118, 21);
			this.textBoxLicenseKEY.TabIndex = 8;
			// 
			// buttonValidateLicense
			// 
			this.buttonValidateLicense.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonValidateLicense.ForeColor = System.Drawing.Color.RoyalBlue;
			this.buttonValidateLicense.Location = new System.Drawing.Point(22, 90);
			this.buttonValidateLicense.Name = "buttonValidateLicense";
			this.buttonValidateLicense.Size = new System.Drawing.Size(164, 23);
			this.buttonValidateLicense.TabIndex = 9;
			this.buttonValidateLicense.Text = "Validate PRO license";
			this.buttonValidateLicense.UseVisualStyleBackColor = true;
			this.buttonValidateLicense.Click += new System.EventHandler(this.buttonValidateLicense_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(260, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 13);
			this.label1.TabIndex = 12;
			this.label1.Text = "* mandatory";
			// 
			// backgroundWorkerGetTrial
			// 
			this.backgroundWorkerGetTrial.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetTrial_DoWork);
			this.backgroundWorkerGetTrial.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetTrial_RunWorkerCompleted);
			// 
			// backgroundWorkerGetPRO
			// 
			this.backgroundWorkerGetPRO.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetPRO_DoWork);
			this.backgroundWorkerGetPRO.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetPRO_RunWorkerCompleted);
			// 
			// checkBoxKeepConfig
			// 
			this.checkBoxKeepConfig.AutoSize = true;
			this.checkBoxKeepConfig.Location = new System.Drawing.Point(22, 233);
			this.checkBoxKeepConfig.Name = "checkBoxKeepConfig";
			this.checkBoxKeepConfig.Size = new System.Drawing.Size(261, 17);
			this.checkBoxKeepConfig.TabIndex = 13;
			this.checkBoxKeepConfig.Text = "Keep switch configuration on disk for every refresh";
			this.checkBoxKeepConfig.UseVisualStyleBackColor = true;
			// 
			// textBoxMaxSavedConfig
			// 
			this.textBoxMaxSavedConfig.Location = new System.Drawing.Point(216, 259);
			this.textBoxMaxSavedConfig.Name = "textBoxMaxSavedConfig";
			this.textBoxMaxSavedConfig.Size = new System.Drawing.Size(58, 21);
			this.textBoxMaxSavedConfig.TabIndex = 15;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(22, 262);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(174, 13);
			this.label2.TabIndex = 14;
			this.label2.Text = "Max saved configurations for switch";
			// 
			// Settings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(406, 331);
			this.Controls.Add(this.textBoxMaxSavedConfig);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.checkBoxKeepConfig);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelLicenseKey);
			this.Controls.Add(this.textBoxLicenseKEY);
			this.Controls.Add(this.buttonValidateLicense);
			this.Controls.Add(this.labelEmail);
			this.Controls.Add(this.textBoxEmail);
			this.Controls.Add(this.buttonEnableTrial);
			this.Controls.Add(this.labelConnTimeoutComment);
			this.Controls.Add(this.textBoxTimeout);
			this.Controls.Add(this.labelConnTimeout);
			this.Controls.Add(this.buttonSettingUpdate);
			this.Controls.Add(this.checkBoxDebugMode);
			this.Controls.Add(this.checkBoxPreviewCommands);
			this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Settings";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Settings";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Settings_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
