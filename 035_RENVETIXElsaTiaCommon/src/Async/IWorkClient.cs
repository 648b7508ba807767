namespace RENVETIX.ElsaTia.Common.Async
{
    /// <summary>
    ///   Ein Vertrag für eine Arbeit, die im Hintergrund abläuft.
    /// </summary>
    /// <seealso cref="NullWorkClient" />
    public interface IWorkClient : IWorkClientBase
    {
        /// <summary>
        ///   Erhält oder legt den Erzeugertext fest, der in einem dedizierten Statusbereich dargestellt werden kann.
        /// </summary>
        UiString StatusText { get; set; }

        /// <summary>
        ///   Erhält einen <see langword="bool" />-Wert, der angibt, ob der Arbeitsvorgang im Hintergrund voranschreitet.
        ///   Ein Arbeitsvorgang gilt nicht als im Hintergrund ablaufend, wenn die Eigenschaft WorkSilently den Wert
        ///   <see langword="false" /> aufweist.
        /// </summary>
        bool WorkSilently { get; }
    }
}
