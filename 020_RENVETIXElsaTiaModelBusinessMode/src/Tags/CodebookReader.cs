/*
 * Builds a CodebookModel from codebook XML, given either as a string or as a file, or piece by
 * piece through the InitiateRead methods. Code sections under the root are read first. Each
 * top-level code tree is then classified in two passes: folders, categories and abstract flags
 * top-down, then types for the leaves. Set sections follow, and they resolve their members by id
 * against codes already read. The result is cached in Codebook.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
	public class CodebookReader
	{
		private readonly ImportCodebookParameters Parameters;

		private string FilePath
		{
			get { return Parameters?.FilePath; }
		}

		public CodebookModel Codebook { get; private set; }

		public CodebookReader(ImportCodebookParameters parameters)
		{
			Parameters = parameters;
		}

		public static CodebookReader ForProjectImport()
		{
			return new CodebookReader(ImportCodebookParameters.ForProjectImport());
		}

		public CodebookModel GetCodebook()
		{
			// Only a successful read is cached. If reading left Codebook null, each call tries
			// again.
			if (Codebook != null)
				return Codebook;
			ReadCodebook();
			return Codebook;
		}

		private void ReadCodebook()
		{
			// Content in the parameters takes precedence over FilePath. With neither, Codebook
			// keeps whatever value it had.
			bool hasContent = !String.IsNullOrEmpty(Parameters.Content);
			if (!hasContent && String.IsNullOrEmpty(FilePath))
				return;

			Codebook = null;

			string expectedRootElementName = "CodeBook".NlsNeutral();
			XMLContentValidator xmlValidator = hasContent
				                                   ? XMLContentValidator.ForXMLString(Parameters.Content)
				                                   : XMLContentValidator.ForFile(FilePath);

			xmlValidator.ExpectedRootElementName = expectedRootElementName;
			// An invalid document or a wrong root name leaves Codebook at the null set above.
			if (!xmlValidator.IsUsable())
				return;
			InitializeCodebook(xmlValidator.GetXMLRootElement());
		}

		private void InitializeCodebook(SSDXElement rootElement)
		{
			if (rootElement == null)
			{
				Codebook = null;
				return;
			}

			EnsureCodebookIsInitialized(rootElement);
			ReadCodebook(rootElement);
		}

		private void EnsureCodebookIsInitialized(SSDXElement rootElement = null)
		{
			string origin = rootElement?.GetStringAttributeNamed("origin".NlsNeutral());
			Codebook = new CodebookModel(origin);
		}

		private void ReadCodebook(SSDXElement rootElement)
		{
			Action<SSDXElement> readFunction = ReadCodes;

			rootElement.WithAllChildElementsDo(child =>
			                                   {
				                                   // Reading switches to ReadSets for good at the first
				                                   // child not named "Codes". For children Codes, Sets,
				                                   // Codes, the last Codes reaches ReadSets and is
				                                   // ignored there.
				                                   if (readFunction == (Action<SSDXElement>)ReadCodes && child.Name != "Codes".NlsNeutral())
					                                   readFunction = ReadSets;
				                                   readFunction(child);
			                                   });
		}

		private void ReadCodes(SSDXElement codesElement)
		{
			codesElement.WithAllChildElementsDo(codeElement =>
			                                    {
				                                    var code = ReadAndAddCode(Codebook, codeElement);
				                                    // Classification runs only after ReadAndAddCode has
				                                    // read the whole subtree, because it looks at each
				                                    // code's children.
				                                    ValidateTagTypes(code);
			                                    });
		}

		private void BaseDetectCategoryOrFolder(CodeModel codeModel)
		{
			// A non-codable code becomes a folder, and a codable code with children becomes a
			// category. A category is abstract when its parent is abstract or is a non-folder
			// code, so a top-level category, whose Parent is null, stays non-abstract. Recursion
			// is top-down, so each parent's flags are settled before its children are checked.
			bool anyCodes = codeModel.Codes.Any();
			if (!codeModel.IsCodable)
				codeModel.IsFolder = true;
			else if (anyCodes)
				codeModel.CodeType = EffectiveType.Category;

			if (codeModel.CodeType == EffectiveType.Category)
			{
				var parentIsAbstract = codeModel.Parent?.IsAbstract == true;
				var parentIsNotAFolder = codeModel.Parent != null && codeModel.Parent.IsFolder == false;
				if (parentIsAbstract || parentIsNotAFolder)
					codeModel.IsAbstract = true;
			}

			foreach (var code in codeModel.Codes)
				BaseDetectCategoryOrFolder(code);
		}

		private void ValidateTagTypes(CodeModel rootCodeModel)
		{
			BaseDetectCategoryOrFolder(rootCodeModel);
			// DetectCodeType must come second, because it reads the IsAbstract, IsFolder and
			// CodeType values set by the first pass on ancestors.
			DetectCodeType(rootCodeModel);
		}

		private void DetectCodeType(CodeModel codeModel)
		{
			if (codeModel.Codes.Any())
				foreach (var code in codeModel.Codes)
					DetectCodeType(code);
			else if (!codeModel.IsFolder)
			{
				if (!codeModel.CodeType.HasValue)
				{
					// Only untyped non-folder leaves get a type here. Example: category A over
					// category B (abstract under A) over leaf C. C's first non-abstract parent is
					// A, a category, so C becomes CodeGroup. Otherwise, including when no such
					// parent exists, the leaf becomes Code.
					var firstNonAbstractParent = codeModel.FirstNonAbstractParent();
					codeModel.CodeType = firstNonAbstractParent?.CodeType == EffectiveType.Category
						                     ? EffectiveType.CodeGroup
						                     : EffectiveType.Code;
				}
			}
		}

		public void InitiateReadCodes(SSDXElement xmlElement)
		{
			// Each call starts a new empty codebook with no origin, replacing any codes or sets
			// read before.
			EnsureCodebookIsInitialized();
			ReadCodes(xmlElement);
		}

		private CodeModel ReadAndAddCode(CodebookHierarchieEntity codesContainer, SSDXElement codeElement)
		{
			// A missing id is passed on to AddCode as null. A missing isCodable counts as false,
			// and a missing or malformed color becomes the Int32.MinValue sentinel through
			// ParseColor.
			Guid? id = codeElement.GetGuidAttribute();
			string name = codeElement.GetStringAttributeNamed("name".NlsNeutral());
			if (String.IsNullOrEmpty(name))
				name = "unnamed".NlsNeutral();
			bool? isCodable = codeElement.GetBoolAttributeNamed("isCodable".NlsNeutral());
			int color = ParseColor(codeElement.GetStringAttributeNamed("color".NlsNeutral()));
			var code = codesContainer.AddCode(id, name, isCodable == true, color);

			codeElement.WithAllChildElementsDo(codeChildElement =>
			                                   {
				                                   // Nested Code elements recurse into this code as
				                                   // children. NoteRef children are read only when
				                                   // CollectNoteRefs is set, and any other child
				                                   // element is skipped.
				                                   if (codeChildElement.Name == "Code".NlsNeutral())
					                                   ReadAndAddCode(code, codeChildElement);
				                                   else if (codeChildElement.Name == "Description".NlsNeutral())
					                                   ApplyDescription(code, codeChildElement);
				                                   else if (Parameters.CollectNoteRefs && codeChildElement.Name == "NoteRef".NlsNeutral())
					                                   AddNoteRef(code, codeChildElement);
			                                   });

			return code;
		}

		public static int ParseColor(string colorString)
		{
			int result = Int32.MinValue;
			// Only "#rgb" or "#rrggbb" is accepted. Any other form returns the Int32.MinValue "no
			// color" sentinel.
			if (string.IsNullOrEmpty(colorString) || (colorString.Length != 4 && colorString.Length != 7) || colorString[0] != '#')
				return result;

			colorString = colorString.Substring(1);
			if (colorString.Length == 3)
				colorString = new string(new char[] { colorString[0], colorString[0], colorString[1], colorString[1], colorString[2], colorString[2] });
			// If the digits are not hex, TryParse writes 0 into result, so the method returns 0
			// rather than the sentinel.
			Int32.TryParse(colorString, NumberStyles.AllowHexSpecifier, null, out result);
			return result;
		}

		private void ApplyDescription(CodeModel code, SSDXElement codeChildElement)
		{
			code.Description = TextHelper.NormalizeText(codeChildElement.GetStringContent());
		}

		private void AddNoteRef(CodeModel code, SSDXElement codeChildElement)
		{
			var id = codeChildElement.GetGuidAttribute("targetGUID".NlsNeutral());
			// A NoteRef without a readable targetGUID adds nothing.
			if (!id.HasValue)
				return;
			
			code.NoteRefIds.Add(id.Value);
		}

		private void ReadSets(SSDXElement setsElement)
		{
			// Only an element named "Sets" is read. Any other element reaching here is dropped.
			if (setsElement.Name != "Sets".NlsNeutral())
				return;

			setsElement.WithAllChildElementsDo(setElement => { ReadAndAddSet(setElement); });
		}

		private void ReadAndAddSet(SSDXElement setElement)
		{
			Guid? id = setElement.GetGuidAttribute();
			string name = setElement.GetStringAttributeNamed("name".NlsNeutral());
			// A missing id gets a fresh Guid. A missing name is passed on unchanged.
			var set = Codebook.AddSet(id ?? Guid.NewGuid(), name, null);

			setElement.WithAllChildElementsDo(setChildElement =>
			                                  {
				                                  if (setChildElement.Name == "MemberCode".NlsNeutral())
					                                  AddSetMember(set, setChildElement);
				                                  else if (setChildElement.Name == "Description".NlsNeutral())
					                                  ApplyDescription(set, setChildElement);
			                                  });
		}

		private void AddSetMember(SetModel set, SSDXElement setChildElement)
		{
			AddSetMember(set, setChildElement.GetGuidAttribute());
		}

		private void AddSetMember(SetModel set, Guid? id)
		{
			if (!id.HasValue)
				return;
			// Members resolve only against codes already in the codebook. Missing or unknown ids
			// are skipped silently, so a set read before its codes ends up without those members.
			var code = Codebook.FindCodeInSubtree(id.Value);
			if (code == null)
				return;

			set.AddCode(code);
		}

		private void ApplyDescription(SetModel set, SSDXElement setChildElement)
		{
			set.Description = TextHelper.NormalizeText(setChildElement.GetStringContent());
		}

		public void InitiateReadCodeSet(Guid id, string name, string description, IEnumerable<Guid> memberIDs)
		{
			// An existing codebook is reused so members can resolve. Call InitiateReadCodes first,
			// because calling it afterwards replaces the codebook and discards this set.
			if (Codebook == null)
				EnsureCodebookIsInitialized();

			var set = Codebook.AddSet(id, name, null);
			if (!String.IsNullOrEmpty(description))
				set.Description = TextHelper.NormalizeText(description);

			// memberIDs must not be null, since foreach enumerates it directly.
			foreach (var memberID in memberIDs)
				AddSetMember(set, memberID);
		}
	}
}
