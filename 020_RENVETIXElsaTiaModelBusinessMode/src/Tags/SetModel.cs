/*
 * Holds a named set of codes from a codebook and exposes its members both as code objects and as
 * their ids. Members are appended in the order added, and duplicates are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
	public class SetModel : IMigratableEntity
	{
		public IReadOnlyCollection<CodeModel> Codes
		{
			get { return _Codes; }
		}


		#region IMigratableEntity members

		public Guid Id { get; set; }
		public string Name { get; set; }

		public string HierarchicalName
		{
			get { return Name; }
		}

		public string ConformingName { get; set; }
		public string Description { get; set; }

		public IEnumerable<Guid> MemberIDs
		{
			// The ids are projected on each enumeration, so they include codes added later.
			get { return _Codes.Select(c => c.Id); }
		}

		#endregion

		private List<CodeModel> _Codes = new List<CodeModel>();

		public SetModel(Guid id, string name, string description)
		{
			Id = id;
			Name = name;
			Description = description;
		}

		public void AddCode(CodeModel code)
		{
			_Codes.Add(code);
		}
	}
}
