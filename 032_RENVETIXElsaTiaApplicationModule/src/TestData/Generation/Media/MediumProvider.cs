/*
 * Abstracts where a generated medium comes from when it is added to a project. Each provider turns
 * itself into a LocationWorkItem for a session. That item points either at an already saved Medium
 * or at a file on disk. Providers are disposable so the file-based one can remove its temp file.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;


namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    abstract class MediumProvider : IDisposable
    {
        public abstract LocationWorkItem GetLocationWorkItem(ProjectSession session);

        public virtual void Dispose() { }
    }

    class ExistingMediumProvider : MediumProvider
    {
        public readonly Medium Medium;
        
        public ExistingMediumProvider(Medium medium)
        {
            Medium = medium;
        }

        public override LocationWorkItem GetLocationWorkItem(ProjectSession session) => new ExistingMediaWorkItem(new MediaAccessor(session, Medium), Helpers.GenerateName(null, null));
    }

    class TempFileMediumProvider : MediumProvider
    {
        public String Filename { get; private set; }

        public TempFileMediumProvider(String filename)
        {
            Filename = filename;
        }

        /// <summary>
        /// Deletes the temp file once. An IOException, such as a file still in use, is ignored,
        /// while other exceptions propagate. Clearing Filename makes a second Dispose do nothing.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if(Filename != null)
                try
                {
                    File.Delete(Filename);
                }
                catch(IOException) { }
            Filename = null;
        }

        /// <summary>
        /// The work item refers to the temp file by path, so the provider should be disposed only
        /// after the item has been processed.
        /// </summary>
        public override LocationWorkItem GetLocationWorkItem(ProjectSession session) => new FileWorkItem(Filename, false, Helpers.GenerateName(null, null));
    }
}
