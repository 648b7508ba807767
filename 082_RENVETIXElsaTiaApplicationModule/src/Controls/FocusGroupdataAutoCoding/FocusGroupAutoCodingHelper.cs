/*
 * Applies the collected codes to their text locations and then puts the matching project tags into
 * a tag group. CreateCodings walks every CodeMappingUnit in Codes, and within each one every
 * LocationDocumentItem. For each location it shows a progress message and builds a text iterator
 * over the document's medium, limited to that location. It then runs a coding action on the
 * document's active layer with the unit's code. Once all locations are done, AddTagsToGroups looks
 * up the tags named after the codes and adds them to a group named by a localized string.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding;

public class FocusGroupAutoCodingHelper
{
    public ProjectSession Session { get; }

    /// <summary>
    /// This returns the live backing list rather than a copy, so anything a caller adds to it is
    /// what CreateCodings processes.
    /// </summary>
    public List<CodeMappingUnit> Codes => codeMappingUnits;
    private List<CodeMappingUnit> codeMappingUnits = [];

    /// <summary>
    /// Set at the start of CreateCodings from the work unit. It is only valid during that call,
    /// because it is used to post status text for each location.
    /// </summary>
    private IWorkClient ProgressClient;

    public FocusGroupAutoCodingHelper( ProjectSession session )
    {
        Session = session;
    }

    /// <summary>
    /// Asks for a tag group with the given name. When none comes back, nothing is added. An empty
    /// tag array also skips the action, so no empty add is executed.
    /// </summary>
    private void AddTagsToGroups( string groupName, AsyncWorkUnit workUnit )
    {
        TagGroup newGroup = CreateNormalTagGroupAction.GetNewOrExistingUniqueTagGroup( groupName, workUnit, Session, false );

        if( newGroup != null )
        {
            Tag[] allTags = GetTags().ToArray();

            if( allTags.Length > 0 )
            {
                AddTagsToTagGroupAction action = new AddTagsToTagGroupAction( Session, newGroup );
                action.Items = allTags;
                action.Execute( workUnit );
            }
        }
    }

    /// <summary>
    /// Yields one entry per unit, in Codes order, by looking up each unit's code as a tag name.
    /// </summary>
    private List<Tag> GetTags()
    {
        List<Tag> tags = [];

        foreach( CodeMappingUnit unit in Codes )
        {
            Tag tag = GetTag( unit.Code );
            tags.Add( tag );
        }

        return tags;
    }

    /// <summary>
    /// The match is an exact, case-sensitive string comparison. When several tags share the name,
    /// the first one in the project's tag order wins. When none match, the result is null.
    /// </summary>
    private Tag? GetTag( string name )
    {
        if( Session.Project.Tags.Any( item => item.Name == name ) )
        {
            return Session.Project.Tags.Where( item => item.Name == name ).First();
        }

        return null;
    }

    public void CreateCodings( AsyncWorkUnit workUnit )
    {
        ProgressClient = workUnit.AsyncClient;

        foreach( CodeMappingUnit unit in Codes )
        {
            foreach( LocationDocumentItem item in unit.Locations )
            {
                Document document = item.Document;
                
                // The localized template takes the code as argument 0 and the document name as
                // argument 1.
                ProgressClient.StatusText = string.Format( UiStrings.FocusGroupAutoCodingHelper__Create_code_〳QuotOpen〵〳0〵〳QuotClose〵_in_document_〳QuotOpen〵〳1〵〳QuotClose〵.UiString(), unit.Code, document.Name ).UiString();
                
                Layer layer = document.ActiveLayer();
                
                Medium medium = document.Medium;

                TextualContentIteratorService.Parameters param = default;
                
                param.Medium = medium;

                WorkUnit.ExecuteParameters workParameters = new WorkUnit.ExecuteParameters( Session.ApplicationSession );

                param.LimitingLocation = item.CorrespondingTextLocation;

                // Blocking on Result means each location's text iterator is complete before its
                // coding action is built.
                var textIteratorService = TextualContentIteratorService.Execute( Session, param ).Result;

                CreateCodingParameters parms = new CreateCodingParameters( layer, item.CorrespondingTextLocation, textIteratorService );
                
                // Each call codes one location with the single code of its unit.
                CreateCodingAction.CodingAction( Session, parms, [unit.Code], false ).Execute( workUnit );
            }
        }
        // This runs once per call, after every location of every unit has been coded.
        AddTagsToGroups( UiStrings.Global__Focus_Group_Coding.UiString(), workUnit );
    }
}
