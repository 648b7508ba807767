/*
 * One coder in the analysis, tying a project user to a display colour. It is removed through the
 * main model either by its remove command or when a users-changed event shows the user is no
 * longer in the project. On export it registers itself as an observer with its colour given as
 * RGB.
 */
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public sealed class Coder : CoderBase, IEventListener
    {
        public User User { get; }
        
        public ICommand RemoveCommand { get; }

        /// <summary>
        /// Creates a new brush on every read.
        /// </summary>
        public SolidColorBrush ColorBrush => new(Color);

        public Color Color { get; }

        public Coder(Main mainModel, User user, Color color)
            : base(mainModel)
        {
            Contract.RequiresNotNull(user, nameof(user));
            
            User = user;
            Color = color;
            RemoveCommand = new GenericCommand(RemoveCoder_Execute);
        }
        
        private void RemoveCoder_Execute()
        {
            MainModel.RemoveCoder(this);
        }
        
        void IEventListener.OnModelUsersChanged()
        {
            // Requires the session to be a ProjectSession; the cast throws otherwise.
            if (!((ProjectSession)MainModel.Session).Project.Users.Contains(User))
            {
                MainModel.RemoveCoder(this);
            }
        }

        internal void Accept(IModelVisitor visitor)
        {
            visitor.Visit(this);
        }

        internal void Export(ExportMainModel model)
        {
            // Only red, green and blue are exported; the alpha channel is dropped.
            RgbColorValue observerColor = RgbColorValue.FromRgb(Color.R, Color.G, Color.B);
            model.AddObserver(User.Name, observerColor);
        }
    }
}
