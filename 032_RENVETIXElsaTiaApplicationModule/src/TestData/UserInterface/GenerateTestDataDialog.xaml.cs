/*
 * Dialog content for test-data generation that passes one DataParameters object out to eight
 * section panels and collects their edits back into it. Setting DataParameters pushes its values
 * into every panel. Pressing OK pulls the panels' values back into that same object; any other
 * button leaves it unchanged. The constructor assigns a new DataParameters only after
 * InitializeComponent, because ReadParameters needs the named panels to exist.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.UserInterface
{
    using System.Windows;
    using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Controls;
    /// <summary>
    /// Interaction logic for GenerateTestDataDialog.xaml.
    /// </summary>
    public partial class GenerateTestDataDialog : DialogContentUserControl
    {
        /// <summary>
        /// Static, so one value is shared by every instance of the dialog.
        /// </summary>
        internal static DataParameters LastUsedDataParameters;

        private DataParameters _DataParameters;

        public GenerateTestDataDialog()
        {
            this.DataContext = this;
            this.InitializeComponent();

            this.DataParameters = new DataParameters();
        }

        /// <summary>
        /// Only OK writes the panel values back; cancelling keeps the object as it was when it was
        /// set.
        /// </summary>
        public override void ButtonPresssed(MessageResult result)
        {
            if (result != MessageResult.Ok)
            {
                return;
            }

            this.WriteParameters(this.DataParameters);
        }

        internal DataParameters DataParameters
        {
            get => this._DataParameters;

            set
            {
                // The value is stored before the panels are filled, so the getter returns the new
                // object. A null value is stored, but ReadParameters ignores it and the panels
                // keep their old values.
                this._DataParameters = value;

                this.ReadParameters(value);
            }
        }

        internal void ReadParameters(DataParameters parameters)
        {
            if (parameters == null)
            {
                return;
            }

            this.Documents.ReadParameters(parameters);
            this.Quotations.ReadParameters(parameters);
            this.Memos.ReadParameters(parameters);
            this.Codes.ReadParameters(parameters);
            this.Groups.ReadParameters(parameters);
            this.Codings.ReadParameters(parameters);
            this.Links.ReadParameters(parameters);
            this.Networks.ReadParameters(parameters);
        }

        /// <summary>
        /// Writes in place, so any caller holding the same DataParameters reference sees the edited
        /// values.
        /// </summary>
        internal void WriteParameters(DataParameters parameters)
        {
            if (parameters == null)
            {
                return;
            }

            this.Documents.WriteParameters(parameters);
            this.Quotations.WriteParameters(parameters);
            this.Memos.WriteParameters(parameters);
            this.Codes.WriteParameters(parameters);
            this.Groups.WriteParameters(parameters);
            this.Codings.WriteParameters(parameters);
            this.Links.WriteParameters(parameters);
            this.Networks.WriteParameters(parameters);
        }
    }
}
