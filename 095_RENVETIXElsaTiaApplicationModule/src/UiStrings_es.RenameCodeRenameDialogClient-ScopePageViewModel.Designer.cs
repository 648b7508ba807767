namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   Clase de recurso fuertemente tipado, para buscar cadenas traducidas y así sucesivamente.
    /// </summary>
    public partial class UiStrings_es {

        /// <summary>
        ///   Busca una cadena traducida similar a Nuevo nombre:.
        /// </summary>
        public static string RenameCodeRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¡Espere! Estamos comprobando la disponibilidad del nuevo nombre de la cita. Sólo es un momento....
        /// </summary>
        public static string RenameCodeRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la cita.
        /// </summary>
        public static string RenameCodeRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la categoría.
        /// </summary>
        public static string RenameCodeRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del grupo....
        /// </summary>
        public static string RenameDocumentGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cambiado correctamente el nombre del grupo de documentos.
        /// </summary>
        public static string RenameDocumentGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del grupo de documentos.
        /// </summary>
        public static string RenameDocumentGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Deshacer el cambio de nombre del grupo de documentos.
        /// </summary>
        public static string RenameDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nuevo nombre:.
        /// </summary>
        public static string RenameDocumentGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¡Espere! Estamos comprobando que el nuevo nombre del grupo de documentos está disponible. Sólo es un momento....
        /// </summary>
        public static string RenameDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del grupo de documentos.
        /// </summary>
        public static string RenameDocumentGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del grupo.
        /// </summary>
        public static string RenameDocumentGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del documento....
        /// </summary>
        public static string RenameDocumentRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cambiado correctamente el nombre del documento.
        /// </summary>
        public static string RenameDocumentRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del documento.
        /// </summary>
        public static string RenameDocumentRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Deshacer el cambio de nombre del documento.
        /// </summary>
        public static string RenameDocumentRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nuevo nombre:.
        /// </summary>
        public static string RenameDocumentRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¡Espere! Estamos comprobando que el nuevo nombre del documento está disponible. Sólo es un momento....
        /// </summary>
        public static string RenameDocumentRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del documento.
        /// </summary>
        public static string RenameDocumentRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del documento.
        /// </summary>
        public static string RenameDocumentRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del grupo....
        /// </summary>
        public static string RenameMemoGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cambiado correctamente el nombre del grupo memorandos.
        /// </summary>
        public static string RenameMemoGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del grupo de memorandos.
        /// </summary>
        public static string RenameMemoGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Deshacer el cambio de nombre del grupo de memorandos.
        /// </summary>
        public static string RenameMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nuevo nombre:.
        /// </summary>
        public static string RenameMemoGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¡Espere! Estamos comprobando que el nuevo nombre del grupo de memorandos está disponible. Sólo es un momento....
        /// </summary>
        public static string RenameMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del grupo de memorandos.
        /// </summary>
        public static string RenameMemoGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del grupo.
        /// </summary>
        public static string RenameMemoGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del memorando....
        /// </summary>
        public static string RenameMemoRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cambiado correctamente el nombre del memorando.
        /// </summary>
        public static string RenameMemoRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del memorando.
        /// </summary>
        public static string RenameMemoRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Deshacer el cambio de nombre del memorando.
        /// </summary>
        public static string RenameMemoRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nuevo nombre:.
        /// </summary>
        public static string RenameMemoRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¡Espere! Estamos comprobando que el nuevo nombre del memorando está disponible. Sólo es un momento....
        /// </summary>
        public static string RenameMemoRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del memorando.
        /// </summary>
        public static string RenameMemoRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del memorando.
        /// </summary>
        public static string RenameMemoRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del grupo de redes....
        /// </summary>
        public static string RenameNetworkViewGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cambiado correctamente el nombre del grupo de redes.
        /// </summary>
        public static string RenameNetworkViewGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del grupo de redes.
        /// </summary>
        public static string RenameNetworkViewGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Deshacer el cambio de nombre del grupo de redes.
        /// </summary>
        public static string RenameNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nuevo nombre:.
        /// </summary>
        public static string RenameNetworkViewGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¡Espere! Estamos comprobando que el nuevo nombre del grupo de redes está disponible. Sólo es un momento....
        /// </summary>
        public static string RenameNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del grupo de redes.
        /// </summary>
        public static string RenameNetworkViewGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del grupo.
        /// </summary>
        public static string RenameNetworkViewGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la red....
        /// </summary>
        public static string RenameNetworkViewRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cambiado correctamente el nombre de la red.
        /// </summary>
        public static string RenameNetworkViewRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la red.
        /// </summary>
        public static string RenameNetworkViewRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Deshacer el cambio de nombre de la red.
        /// </summary>
        public static string RenameNetworkViewRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nuevo nombre:.
        /// </summary>
        public static string RenameNetworkViewRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¡Espere! Estamos comprobando que el nuevo nombre de la red está disponible. Sólo es un momento....
        /// </summary>
        public static string RenameNetworkViewRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la red.
        /// </summary>
        public static string RenameNetworkViewRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la red.
        /// </summary>
        public static string RenameNetworkViewRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del proyecto....
        /// </summary>
        public static string RenameProjectRenameDialogClient__Execute__dlg {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Execute__dlg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El proyecto ha cambiado de nombre.
        /// </summary>
        public static string RenameProjectRenameDialogClient__Execute__dlg2 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Execute__dlg2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El proyecto {0} ha cambiado de nombre.
        /// </summary>
        public static string RenameProjectRenameDialogClient__Execute__dlg3 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Execute__dlg3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El proyecto se ha cambiado de nombre.
        /// </summary>
        public static string RenameProjectRenameDialogClient__Execute__dlg4 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Execute__dlg4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cambiado correctamente el nombre del proyecto.
        /// </summary>
        public static string RenameProjectRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del proyecto.
        /// </summary>
        public static string RenameProjectRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nuevo nombre:.
        /// </summary>
        public static string RenameProjectRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¡Espere! Estamos comprobando que el nuevo nombre del proyecto está disponible. Sólo es un momento....
        /// </summary>
        public static string RenameProjectRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del proyecto.
        /// </summary>
        public static string RenameProjectRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Este proyecto no se guarda de forma segura o ha dejado de estar disponible. Intente guardarlo o cerrarlo para evitar perder cambios.
        /// </summary>
        public static string RenameProjectRenameDialogClient__Validate {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Proyecto no válido.
        /// </summary>
        public static string RenameProjectRenameDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Validate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la cita.
        /// </summary>
        public static string RenameQuotationRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cambiado correctamente la cita.
        /// </summary>
        public static string RenameQuotationRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la cita.
        /// </summary>
        public static string RenameQuotationRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Deshacer el cambio de nombre de la cita.
        /// </summary>
        public static string RenameQuotationRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nuevo nombre:.
        /// </summary>
        public static string RenameQuotationRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¡Espere! Estamos comprobando que el nuevo nombre de la cita está disponible. Sólo es un momento....
        /// </summary>
        public static string RenameQuotationRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la superposición.
        /// </summary>
        public static string RenameQuotationRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la superposición.
        /// </summary>
        public static string RenameQuotationRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a existe. Inténtalo de nuevo..
        /// </summary>
        public static string RenameRelationTypeDialog__Validate__errorText {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__Validate__errorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El nombre especificado {0}.
        /// </summary>
        public static string RenameRelationTypeDialog__Validate__errorText2 {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__Validate__errorText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la categoría de código.
        /// </summary>
        public static string RenameTagGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cambiado correctamente el nombre de la categoría de código.
        /// </summary>
        public static string RenameTagGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la categoría de código.
        /// </summary>
        public static string RenameTagGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Deshacer el cambio de nombre de la categoría de código.
        /// </summary>
        public static string RenameTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nuevo nombre:.
        /// </summary>
        public static string RenameTagGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¡Espere! Estamos comprobando que el nuevo nombre de la categoría de código está disponible. Sólo es un momento....
        /// </summary>
        public static string RenameTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la categoría de código.
        /// </summary>
        public static string RenameTagGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre de la categoría.
        /// </summary>
        public static string RenameTagGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El usuario debe tener un nombre..
        /// </summary>
        public static string RenameUserRenameDialogClient__get_EntityMustHaveNameErrorMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__get_EntityMustHaveNameErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a A la entidad ya se le ha asignado ese nombre..
        /// </summary>
        public static string RenameUserRenameDialogClient__get_EntityNameIsInvalidErrorMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__get_EntityNameIsInvalidErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cambiado correctamente el nombre del usuario.
        /// </summary>
        public static string RenameUserRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del usuario.
        /// </summary>
        public static string RenameUserRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Deshacer el cambio de nombre del usuario.
        /// </summary>
        public static string RenameUserRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nuevo nombre:.
        /// </summary>
        public static string RenameUserRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¡Espere! Estamos comprobando la disponibilidad del nuevo nombre de la cita. Sólo es un momento....
        /// </summary>
        public static string RenameUserRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar el nombre del usuario.
        /// </summary>
        public static string RenameUserRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Encontrar el archivo de origen del documento.
        /// </summary>
        public static string RepairMissingDocumentContentService__InternalExecute__openParameters__DialogTitle {
            get {
                return ResourceManager.GetString("RepairMissingDocumentContentService__InternalExecute__openParameters__DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Buscar archivo original.
        /// </summary>
        public static string RepairMissingDocumentContentService__TryToRepairWithFile__Execute_undoTitle {
            get {
                return ResourceManager.GetString("RepairMissingDocumentContentService__TryToRepairWithFile__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Sustituir el tipo de relación.
        /// </summary>
        public static string ReplaceRelationTypeCommands__ReplaceRelationType_Execute {
            get {
                return ResourceManager.GetString("ReplaceRelationTypeCommands__ReplaceRelationType_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Todos.
        /// </summary>
        public static string ReportGetSettingsService__GetFilterDescriptionText {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__GetFilterDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Todos los documentos.
        /// </summary>
        public static string ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Todos los memorandos.
        /// </summary>
        public static string ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription2 {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¿Desea navegar hasta el archivo generado?.
        /// </summary>
        public static string ReportPresenterWindow__ExecuteSave__Inform_caption {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Informe generado correctamente.
        /// </summary>
        public static string ReportPresenterWindow__ExecuteSave__Inform_text {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El informe está siendo generado en 2º plano. En breve recibirá un aviso cuando haya finalizado la ejecución..
        /// </summary>
        public static string ReportPresenterWindow__ExecuteSave__Notify_text {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__Notify_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Buscar archivo generado por el informe.
        /// </summary>
        public static string ReportPresenterWindow__ExecuteSave__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__parameters__DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Informe - .
        /// </summary>
        public static string ReportPresenterWindow__ExecuteSave__saveFileDialog_FileName {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__saveFileDialog_FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Documentos PDF|*.pdf|Documentos HTML|*.htm|Documentos RTF |*.rtf|Documentos Word|*.docx|Documentos XPS|*.xps|Documentos de texto|*.txt|Documentos Excel|*.xlsx.
        /// </summary>
        public static string ReportPresenterWindow__ExecuteSave__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Aceptar.
        /// </summary>
        public static string ReportProblemDialog__ReportProblem__Inform_caption {
            get {
                return ResourceManager.GetString("ReportProblemDialog__ReportProblem__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha creado el archivo de reporte de problema en {0}.
        /// </summary>
        public static string ReportProblemDialog__ReportProblem__Inform_text {
            get {
                return ResourceManager.GetString("ReportProblemDialog__ReportProblem__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Reportar problema.
        /// </summary>
        public static string ReportProblemDialog__this_Header_Text {
            get {
                return ResourceManager.GetString("ReportProblemDialog__this_Header_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se generará un archivo zip que contendrá los registros de la aplicación, información sobre su sistema y un subconjunto anónimo de sus datos que permiten reproducir y resolver el problema..
        /// </summary>
        public static string ReportProblemDialog__this_SubHeader_Text {
            get {
                return ResourceManager.GetString("ReportProblemDialog__this_SubHeader_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a (). ha.
        /// </summary>
        public static string ResetCalculation__ResetMeasure__measure_CoefficientText__ctor_Run {
            get {
                return ResourceManager.GetString("ResetCalculation__ResetMeasure__measure_CoefficientText__ctor_Run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Superposiciones puntuales.
        /// </summary>
        public static string ResultPageView__ApplyPurposedCodingsCommand_Executed {
            get {
                return ResourceManager.GetString("ResultPageView__ApplyPurposedCodingsCommand_Executed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nueva categoría creada.
        /// </summary>
        public static string ResultPageViewModel__CreateCodeGroup__Execute_caption {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateCodeGroup__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nueva categoría creada para la superposición.
        /// </summary>
        public static string ResultPageViewModel__CreateCodeGroup__Execute_caption2 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateCodeGroup__Execute_caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Nueva categoría creada para {0} superposición.
        /// </summary>
        public static string ResultPageViewModel__CreateCodeGroup__Execute_caption3 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateCodeGroup__Execute_caption3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Crear categoría para la superposición.
        /// </summary>
        public static string ResultPageViewModel__CreateCodeGroup__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateCodeGroup__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Crear una categoría para las superposiciones seleccionadas.
        /// </summary>
        public static string ResultPageViewModel__CreateCodeGroup__Execute_undoTitle2 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateCodeGroup__Execute_undoTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Crear una categoría para las {0} superposiciones.
        /// </summary>
        public static string ResultPageViewModel__CreateCodeGroup__Execute_undoTitle3 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateCodeGroup__Execute_undoTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a {0} por superposiciones similares.
        /// </summary>
        public static string ResultPageViewModel__CreateSubTitle__subTitle {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateSubTitle__subTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a {0} por (1) superposición similar.
        /// </summary>
        public static string ResultPageViewModel__CreateSubTitle__subTitle2 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateSubTitle__subTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a {0} por {1} superposiciones similar(es).
        /// </summary>
        public static string ResultPageViewModel__CreateSubTitle__subTitle3 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateSubTitle__subTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a nombre.
        /// </summary>
        public static string RetrievalCategoryConverter__Convert__typeName {
            get {
                return ResourceManager.GetString("RetrievalCategoryConverter__Convert__typeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a código.
        /// </summary>
        public static string RetrievalCategoryConverter__Convert__typeName2 {
            get {
                return ResourceManager.GetString("RetrievalCategoryConverter__Convert__typeName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a conceptos.
        /// </summary>
        public static string RetrievalCategoryConverter__Convert__typeName3 {
            get {
                return ResourceManager.GetString("RetrievalCategoryConverter__Convert__typeName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a atributo.
        /// </summary>
        public static string RetrievalCategoryConverter__Convert__typeName4 {
            get {
                return ResourceManager.GetString("RetrievalCategoryConverter__Convert__typeName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a nombre.
        /// </summary>
        public static string RetrievalContextViewModel__typeName {
            get {
                return ResourceManager.GetString("RetrievalContextViewModel__typeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a código.
        /// </summary>
        public static string RetrievalContextViewModel__typeName2 {
            get {
                return ResourceManager.GetString("RetrievalContextViewModel__typeName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a concepto.
        /// </summary>
        public static string RetrievalContextViewModel__typeName3 {
            get {
                return ResourceManager.GetString("RetrievalContextViewModel__typeName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a atributo.
        /// </summary>
        public static string RetrievalContextViewModel__typeName4 {
            get {
                return ResourceManager.GetString("RetrievalContextViewModel__typeName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Todos.
        /// </summary>
        public static string RootViewModel_NameFilterCriterion__this_HintText {
            get {
                return ResourceManager.GetString("RootViewModel_NameFilterCriterion__this_HintText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Diagrama Sankey.
        /// </summary>
        public static string SankeyControl__PrintDiagram_Executed {
            get {
                return ResourceManager.GetString("SankeyControl__PrintDiagram_Executed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cancelado el proceso al cambiar la ubicación del proyecto.
        /// </summary>
        public static string SaveAsControl__SaveAs__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Guardando los cambios pendientes....
        /// </summary>
        public static string SaveAsControl__SaveAs__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cambiado correctamente la ubicación del proyecto.
        /// </summary>
        public static string SaveAsControl__SaveAs__Execute_successMessage {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cambiar la ubicación del proyecto.
        /// </summary>
        public static string SaveAsControl__SaveAs__Execute_undoTitle {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Para finalizar la desactivación de esta licencia, reinicie el equipo o vuelva a abrir la aplicación..
        /// </summary>
        public static string SaveHelper__CheckLicenseOnClose__explanation {
            get {
                return ResourceManager.GetString("SaveHelper__CheckLicenseOnClose__explanation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El proyecto se guardó en .
        /// </summary>
        public static string SaveHelper__OnProjectSaved__message {
            get {
                return ResourceManager.GetString("SaveHelper__OnProjectSaved__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El proyecto se ha guardado en la ubicación anterior, si desea guardarlo en la nueva seleccione la opción Guardar varios o Guardar varios y salir.
        ///Seleccionar proyecto sin guardar para cerrarlo.
        ///Seleccione cancelar para continuar en la aplicación y guardar aquí sus cambios.
        ///.
        /// </summary>
        public static string SaveHelper__OnProjectSaved__message2 {
            get {
                return ResourceManager.GetString("SaveHelper__OnProjectSaved__message2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Guardar proyecto.
        /// </summary>
        public static string SaveHelper__OnProjectSaved__title {
            get {
                return ResourceManager.GetString("SaveHelper__OnProjectSaved__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El proyecto  está abierto en modo de sólo lectura. Debe abrir el proyecto en modo de edición si deseas guardar tus modificaciones..
        /// </summary>
        public static string SaveHelper__Save__Error_caption {
            get {
                return ResourceManager.GetString("SaveHelper__Save__Error_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Error al guardar.
        /// </summary>
        public static string SaveHelper__Save__errorTerm {
            get {
                return ResourceManager.GetString("SaveHelper__Save__errorTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El proyecto indicado no es válido, posiblemente el proyecto ya no está asociado a la sesión de trabajo..
        /// </summary>
        public static string SaveHelper__Save__Warn_caption {
            get {
                return ResourceManager.GetString("SaveHelper__Save__Warn_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Guardar.
        /// </summary>
        public static string SaveHelper__SaveProject__caption {
            get {
                return ResourceManager.GetString("SaveHelper__SaveProject__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Error al guardar {0}.
        /// </summary>
        public static string SaveHelper__SaveProject__failed {
            get {
                return ResourceManager.GetString("SaveHelper__SaveProject__failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a {0} se ha guardado.
        /// </summary>
        public static string SaveHelper__SaveProject__success {
            get {
                return ResourceManager.GetString("SaveHelper__SaveProject__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Error al guardar cambios.
        /// </summary>
        public static string SaveHelper__SessionClosing__Ask_caption {
            get {
                return ResourceManager.GetString("SaveHelper__SessionClosing__Ask_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a No se pueden guardar los cambios pendientes de los proyectos que estén abiertos en modo de sólo lectura..
        /// </summary>
        public static string SaveHelper__SessionClosing__errorText {
            get {
                return ResourceManager.GetString("SaveHelper__SessionClosing__errorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Para finalizar la desactivación de esta licencia, reinicie el equipo o vuelva a abrir la aplicación..
        /// </summary>
        public static string SaveHelper__SessionClosing__result {
            get {
                return ResourceManager.GetString("SaveHelper__SessionClosing__result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ¿Ha finalizado? .
        /// </summary>
        public static string SaveHelper__SessionClosing__result__Ask_caption {
            get {
                return ResourceManager.GetString("SaveHelper__SessionClosing__result__Ask_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se ha cambiado correctamente el nombre de la red.
        /// </summary>
        public static string SaveNetworkViewDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SaveNetworkViewDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Se recopilan sus enlaces en cada código dentro de la red. Sólo es un momento..
        /// </summary>
        public static string SaveNetworkViewDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SaveNetworkViewDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Guardar red.
        /// </summary>
        public static string SaveNetworkViewDialogClient__this_Title {
            get {
                return ResourceManager.GetString("SaveNetworkViewDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a elemento.
        /// </summary>
        public static string ScopeListControlViewModel__GetSearchTypeTerm__term {
            get {
                return ResourceManager.GetString("ScopeListControlViewModel__GetSearchTypeTerm__term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Código.
        /// </summary>
        public static string ScopeListControlViewModel__GetSearchTypeTerm__term2 {
            get {
                return ResourceManager.GetString("ScopeListControlViewModel__GetSearchTypeTerm__term2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Superposición puntual.
        /// </summary>
        public static string ScopeListControlViewModel__GetSearchTypeTerm__term3 {
            get {
                return ResourceManager.GetString("ScopeListControlViewModel__GetSearchTypeTerm__term3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cita.
        /// </summary>
        public static string ScopeListControlViewModel__GetSearchTypeTerm__term4 {
            get {
                return ResourceManager.GetString("ScopeListControlViewModel__GetSearchTypeTerm__term4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Categoría de código.
        /// </summary>
        public static string ScopeListControlViewModel__GetSearchTypeTerm__term5 {
            get {
                return ResourceManager.GetString("ScopeListControlViewModel__GetSearchTypeTerm__term5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Asegúrese de que los datos seleccionados desaparezcan del proyecto actual..
        /// </summary>
        public static string ScopePageViewModel__Continue_Execute__Execute_caption2 {
            get {
                return ResourceManager.GetString("ScopePageViewModel__Continue_Execute__Execute_caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Categorías de código.
        /// </summary>
        public static string ScopePageViewModel__get_SearchTypeName__term10 {
            get {
                return ResourceManager.GetString("ScopePageViewModel__get_SearchTypeName__term10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Códigos.
        /// </summary>
        public static string ScopePageViewModel__get_SearchTypeName__term6 {
            get {
                return ResourceManager.GetString("ScopePageViewModel__get_SearchTypeName__term6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Memorandos.
        /// </summary>
        public static string ScopePageViewModel__get_SearchTypeName__term7 {
            get {
                return ResourceManager.GetString("ScopePageViewModel__get_SearchTypeName__term7", resourceCulture);
            }
        }
    }
}
