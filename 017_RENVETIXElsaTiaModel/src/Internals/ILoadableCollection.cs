/*
 * A collection that is filled once from a contents object of the given type.
 */
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
    internal interface ILoadableCollection<TContents>
    {
        void LoadCollection(TContents contents);
    }
}
