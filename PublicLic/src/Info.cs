/*
 * Runs a modal activation wizard built from three group boxes that ShowPanel swaps in place, with
 * curPanel deciding what Next and Prev do. On the code panel it asks the web service proxy whether
 * this computer is already bound to the typed code. If not, and the code is still open, it
 * collects customer details, saves them and registers the computer. The outcome is left in licKey,
 * which GetLicKey returns once ShowDialog ends; null or empty means activation failed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PublicLic.ElrevanCustomers;
using System.Net;

namespace PublicLic
{
    public partial class Info : Form
    {
        /// <summary>
        /// pnlNone is only the state before the constructor shows the code panel; ShowPanel has no
        /// case for it.
        /// </summary>
        public enum RegPanel { pnlNone, pnlGetRegCode, pnlGetCustInfo, pnlInvalid };
        /// <summary>
        /// Proxy for every service call here; each call is made synchronously inside btnNext_Click,
        /// on the UI thread.
        /// </summary>
        Customer custo = new Customer();
        RegPanel curPanel;
        /// <summary>
        /// licKey stays null until a computer ID matches or Close sets it to an empty string; the
        /// caller treats both as failure.
        /// </summary>
        string licKey, softID, softName;

        /// <summary>
        /// ShowPanel must run after InitializeComponent because it touches the group boxes and
        /// buttons it creates.
        /// </summary>
        public Info(string softID, string softwareName)
        {
            this.softID = softID;
            this.softName = softwareName;
            this.curPanel = RegPanel.pnlNone;
            InitializeComponent();
            this.Text = "Activate " + softwareName;
            ShowPanel(RegPanel.pnlGetRegCode);
        }

        /// <summary>
        /// Blocks until the form closes, then returns whatever licKey holds at that moment.
        /// </summary>
        internal string GetLicKey()
        {
            ShowDialog();
            return licKey;
        }

        /// <summary>
        /// Both buttons are re-enabled first and then disabled per panel, so no state from the
        /// previous panel carries over.
        /// </summary>
        public void ShowPanel(RegPanel panel)
        {
            btnNext.Enabled = true;
            btnPrev.Enabled = true;
            switch (panel)
            {
                case RegPanel.pnlGetRegCode:
                    SetPanel(this.grpRegCode);
                    btnPrev.Enabled = false;
                    break;
                case RegPanel.pnlGetCustInfo:
                    SetPanel(this.grpYourDet);
                    break;
                case RegPanel.pnlInvalid:
                    SetInvalidInfo();
                    SetPanel(grpInfo);
                    btnNext.Enabled = false;
                    break;
            }
            curPanel = panel;
        }        

        void SetInvalidInfo()
        {
            this.lblInfo.Text = "The registration code you typed could not be verified, or is not open.\n\n";
            this.lblInfo.Text += "If you bought the software recently, you may have to wait up to 24 hours before your order is activated. Please try again later in case your order is newer than 24 hours.\n\nIf you order is older and you have re-installed the software/formatted your machine/changed your machine. You will need to get re-authorisation from the customer support deptt.\n\n";
            this.lblInfo.Text += "Contact Customer Support:\n\nEmail: techsupport@vendor.example, Online: www.vendor.example\nPhones: 00-00-55501000/01";
        }

        /// <summary>
        /// Every group shares one location and size here, so where the designer placed each group
        /// box does not matter.
        /// </summary>
        private void SetPanel(GroupBox group)
        {
            this.grpInfo.Visible = false;
            this.grpRegCode.Visible = false;
            this.grpYourDet.Visible = false;
            this.lblErr.Text = "";
            group.Location = new Point(135, 6);
            group.Size = new Size(430, 217);
            group.Visible = true;
        }

        /// <summary>
        /// Only WebException is caught; the wait cursor is reset in finally on every path.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (curPanel == RegPanel.pnlGetRegCode)
                {
                    if (ValidateRegCode())
                    {
                        if (CheckComputerValid())
                        {
                            // CheckComputerValid has already stored licKey, so closing here
                            // returns a valid key.
                            Close();
                        }
                        else
                        {
                            if (custo.IsRegCodeOpen(txtRegCode.Text, softID))
                            {
                                ShowPanel(RegPanel.pnlGetCustInfo);
                            }
                            else
                            {
                                ShowPanel(RegPanel.pnlInvalid);
                            }
                        }
                    }
                }
                else if (curPanel == RegPanel.pnlGetCustInfo)
                {
                    // If registration returns an empty key the form stays open on the same panel
                    // with no message.
                    if (ValidateCustInfo())
                    {
                        if (SaveCustinfo())
                        {
                            string key = RegisterSoftware();
                            if (!string.IsNullOrEmpty(key))
                            {
                                licKey = key;
                                this.Close();
                            }
                        }
                    }
                }
            }
            catch (WebException we)
            {
                MessageBox.Show(this, we.Message, "Error occurred", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The local ID hashes the encrypted model, softID, serial and MAC in that order, e.g.
        /// "m"+"42"+"s"+"a", and is lowercased because the comparison with the service reply is
        /// case-sensitive.
        /// </summary>
        private bool CheckComputerValid()
        {
            string model = "";
            string serial = "";
            string mac = "";
            Security.Security s = new Security.Security(Globals.GoodCode);
            model = s.EncryptData(SysBasic.SysBasic.GetHDDDetail().Model);
            serial = s.EncryptData(SysBasic.SysBasic.GetBiosDetail().SerialNumber);
            mac = s.EncryptData(SysBasic.SysBasic.GetNetworkAdapterDetail().MACAddress);
            string computerIDFull = Security.Security.GetMd5Hash(model + softID + serial + mac).ToLower();
            // The service gets the parts in a different order from the hash input, plus the typed
            // code.
            string compIDwithRegCode = custo.IsComputerValid(model, serial, mac, txtRegCode.Text, softID);
            if (computerIDFull == compIDwithRegCode)
            {
                licKey = computerIDFull;
                return true;
            }
            return false;
        }

        private bool ValidateRegCode()
        {
            if (string.IsNullOrEmpty(txtRegCode.Text))
            {
                ShowError(this.txtRegCode, "Please type your Order/Registration code.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the same computer ID as CheckComputerValid; the empty string on mismatch is what
        /// btnNext_Click treats as failure.
        /// </summary>
        private string RegisterSoftware()
        {
            string model = "";
            string serial = "";
            string mac = "";
            Security.Security s = new Security.Security(Globals.GoodCode);
            model = s.EncryptData(SysBasic.SysBasic.GetHDDDetail().Model);
            serial = s.EncryptData(SysBasic.SysBasic.GetBiosDetail().SerialNumber);
            mac = s.EncryptData(SysBasic.SysBasic.GetNetworkAdapterDetail().MACAddress);
            string computerIDFull = Security.Security.GetMd5Hash(model + softID + serial + mac).ToLower();
            string compIDwithRegCode = custo.RegisterSoftware(model, serial, mac, txtRegCode.Text, softID);
            if (computerIDFull == compIDwithRegCode)
            {
                return compIDwithRegCode;
            }
            return "";
        }

        private bool SaveCustinfo()
        {
            CustInfo ci = new CustInfo();
            ci.Name = txtName.Text;
            ci.Address = txtAddress.Text;
            ci.CityName = txtCity.Text;
            ci.CountryName = txtCountry.Text;
            ci.EmailID = txtEmail.Text;
            ci.Phones = txtPhone.Text;
            // City and country are not validated, so they may be sent empty; the result is the
            // service's own answer.
            if (custo.SaveCustomerInfo(ci, txtRegCode.Text))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// All four checks run without stopping, so every empty field gets an icon, but lblErr and
        /// focus end on the last failing one; with name and phone empty, the phone message shows.
        /// </summary>
        private bool ValidateCustInfo()
        {
            bool ret = true;
            if (string.IsNullOrEmpty(txtName.Text))
            {
                ShowError(this.txtName, "Please type your name.");
                ret = false;
            }
            if (string.IsNullOrEmpty(txtEmail.Text))
            {
                ShowError(this.txtEmail, "Please type your email address.");
                ret = false;
            }
            if (string.IsNullOrEmpty(txtAddress.Text))
            {
                ShowError(this.txtAddress, "Please type your address.");
                ret = false;
            }
            if (string.IsNullOrEmpty(txtPhone.Text))
            {
                ShowError(this.txtPhone, "Please type your phone numbers.");
                ret = false;
            }
            return ret;
        }

        private void ShowError(Control control, string error)
        {
            this.lblErr.Text = error;
            control.Focus();
            this.lblErr.Visible = true;
            this.err.SetError(control, error);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Empty rather than null, so the caller's IsNullOrEmpty check reports failure either
            // way.
            licKey = "";
            Close();
        }

        /// <summary>
        /// Both later panels lead back to the code panel; on the code panel itself the button is
        /// disabled.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (curPanel == RegPanel.pnlGetCustInfo)
            {
                ShowPanel(RegPanel.pnlGetRegCode);
                return;
            }
            if (curPanel == RegPanel.pnlInvalid)
            {
                ShowPanel(RegPanel.pnlGetRegCode);
            }
        }
    }
}
