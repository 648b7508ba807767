/*
 * Defines a two-value direction, Back or Forward; Back is zero and therefore the default.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
    public enum Direction
    {
        Back,
        Forward,
    }
}
