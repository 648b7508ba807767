/*
 * Identifies an attachment by its category and name. Equality and hashing are defined over both
 * fields, so two descriptors built separately with the same values compare equal, hash alike and
 * can serve as dictionary keys.
 */
namespace RENVETIX.ElsaTia.Model.MediaModel
{
	public class MediaAttachmentDescriptor
	{
		public readonly MediaContentAttachmentCategoy Category;
		public readonly string Name;

		public MediaAttachmentDescriptor(MediaContentAttachmentCategoy category, string name)
		{
			Category = category;
			Name = name;
		}

		public override int GetHashCode()
		{
			// XOR of both fields' hashes, consistent with Equals comparing exactly these two
			// fields.
			return Category.GetHashCode() ^ Name.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (!(obj is MediaAttachmentDescriptor)) { return false; }
			return Equals((MediaAttachmentDescriptor)obj);
		}

		public bool Equals(MediaAttachmentDescriptor other)
		{
			return other != null && Category == other.Category && Name == other.Name;
		}

		public static bool operator ==(MediaAttachmentDescriptor mad1, MediaAttachmentDescriptor mad2)
		{
			// The reference check treats two nulls as equal. The object casts that follow keep the
			// null test from calling this operator again.
			if (ReferenceEquals(mad1, mad2)) return true;
			if ((object)mad1 == null || (object)mad2 == null) return false;
			return mad1.Equals(mad2);
		}

		public static bool operator !=(MediaAttachmentDescriptor mad1, MediaAttachmentDescriptor mad2)
		{
			return !(mad1 == mad2);
		}
	}
}
