namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   Una clase de recurso fuertemente tipado, para buscar cadenas traducidas, etc..
    /// </summary>
    // StronglyTypedResourceBuilder generó automáticamente esta clase
    // a través de una herramienta como ResGen o Visual Studio.
    // Para agregar o quitar un miembro, edite el archivo .ResX y, a continuación, vuelva a ejecutar ResGen
    // con la opción /str o recompile su proyecto de VS.
    public partial class XamlStrings_es {
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Organic__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Organic__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Connects the different nodes through using links with only horizontal and vertical segments.
        ///
        ///*Advisable with 1:n and n:1 relationships or when relation links overlap each other.*
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Orthogonal__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Orthogonal__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Orthogonal.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Orthogonal__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Orthogonal__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Connects the different nodes through using links with a fixed or customizable number of controls points that define curves.
        ///
        ///*Advisable with 1:1 relationships or when relation links overlap with each other.*
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_PolyLine__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_PolyLine__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a PolyLine.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_PolyLine__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_PolyLine__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Connects the different nodes through using straight links.
        ///
        ///*Advisable with m:n relationships.*
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Straight__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Straight__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Straight.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Straight__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Straight__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Distributes the different nodes like a *family tree* or a *Gantt Chart*. Relationships among the different nodes are displayed through using links that connect directly to a node when it is located on the same x or y axis of an anchor node.
        ///
        ///Node that is drawn from top to down, the anchor node must be placed over the node it is taking as reference. When the node is drawn from left to right, the anchor node must be placed on the right of the node it is taking as reference.
        ///
        ///*Advisable in all relationships from 1:1 to m:n that occur through time or follow a hierarchical structure.*
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Tree__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Tree__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Tree.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Tree__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Tree__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Adds the linked neighbors to the layout at a random position.
        ///
        ///Requires that one node is selected.
        ///
        ///*Advisable to explore the relationships of certain concepts.*
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectNeighbors__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectNeighbors__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Select the linked neighbors.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectNeighbors__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectNeighbors__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Shows a preview of the document when hovering the selected document node.
        ///
        ///Requires one selected document.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ShowDocumentPreview__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ShowDocumentPreview__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Document preview.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ShowDocumentPreview__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ShowDocumentPreview__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Displays the number of references and occurrences for each node.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ShowFrequencies__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ShowFrequencies__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Show frequencies.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ShowFrequencies__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ShowFrequencies__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Displays the guide lines to position the nodes.
        ///Moving or placing a node close to one of the guide lines will cause the node snap and align with the guide line.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ShowGrid__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ShowGrid__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Show guide lines.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ShowGrid__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ShowGrid__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Causes that nodes automatically snap to grid and guide lines.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SnapToGridAndGuideLines__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SnapToGridAndGuideLines__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Snap to grid and/or guide lines.
        /// </summary>
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SnapToGridAndGuideLines__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SnapToGridAndGuideLines__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Creates a new AND expression from the selected element(s).
        ///
        ///Applies if one or more queryable elements are selected.
        ///
        ///*Advisable when you need to find occurrences that fulfill additional conditions/requirements.*
        ///
        ///If your project has multiple coders, the following hints apply:
        ///
        ///* the operator must have the same coder in all its arguments
        ///* when the reuse of  a smart tool with multiple codes is part of an operator, the relator that you expect must be selected, this is typical when the same code is an argument of two or more operators. 
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_AndOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_AndOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a AND operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_AndOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_AndOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Switches the logical operation of the expression between AND and OR.
        ///
        ///Applies when selecting an AND or an OR expression element.
        ///
        ///*Advisable when a query gets too complex due to expression elements getting cut off.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Switch the operator's order.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Changes the selected operator to AND.
        ///
        ///Applies when selecting one or many expression element(s).
        ///
        ///*Advisable when the nature of your query change due to intellectual progress or reformulation of the research question.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToAndOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToAndOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Change to the AND operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToAndOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToAndOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Changes the selected operator to ONE OF.
        ///
        ///Applies when selecting one or many expression element(s).
        ///
        ///*Advisable when the nature of your query change due to intellectual progress or reformulation of the research question.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOneOfOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOneOfOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Change to the ONE OF operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOneOfOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOneOfOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Changes the selected operator to OR.
        ///
        ///Applies when selecting one or many expression element(s).
        ///
        ///*Advisable when the nature of your query change due to intellectual progress or reformulation of the research question.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOrOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOrOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Change to the OR operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOrOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOrOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a x.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_Delete__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_Delete__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Removes the selected condition from the query.
        ///
        ///Applies when selecting any search parameter, tool, reference and/or operator.
        ///
        ///*It is advisable when a search string does not work or when a query cannot be executed due to an incorrect expression.*
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_Delete__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_Delete__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Delete a query condition.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_Delete__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_Delete__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Resizes the query-tool to be able to display all query elements.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_FitContent__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_FitContent__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Fit content.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_FitContent__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_FitContent__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Yes.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_NotOperator__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_NotOperator__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Transforms the query-tool in a **NOT Tool**.
        ///
        ///*Advisable when expressing the opposite of occurrence or when finding the statements that do not mention a certain issue.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_NotOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_NotOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a No operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_NotOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_NotOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Creates a new ONE OF expression from the selected element(s).
        ///
        ///Applies if one or more queryable elements are selected.
        ///
        ///*Advisable when you need to find the occurrences that fulfill at least one the requirements.*
        ///
        ///If your project has multiple coders, the following hints apply:
        ///
        ///* the operator must have the same coder in all its arguments
        ///* when the reuse of  a smart tool with multiple codes is part of an operator, the relator that you expect must be selected, this is typical when the same code is an argument of two or more operators. 
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_OneOfOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_OneOfOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ONE OF operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_OneOfOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_OneOfOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Creates a new OR expression from the selected element(s).
        ///
        ///Applies if one or more queryable elements are selected.
        ///
        ///*Advisable to capture synonyms or equivalent concepts. This helps to identify occurrences that are somehow related without knowing the exact term used to express the concept/idea.*
        ///
        ///If your project has multiple coders, the following hints apply:
        ///
        ///* the operator must have the same coder in all its arguments
        ///* when the reuse of  a smart tool with multiple codes is part of an operator, the relator that you expect must be selected, this is typical when the same code is an argument of two or more operators. 
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_OrOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_OrOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a OR operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_OrOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_OrOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Generates a list of the occurrences matching the criterion displayed by the query-tool.
        ///
        ///*Advisable when only interested in the actual occurrences and not in the images of each occurrence in its context.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_Refresh__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_Refresh__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a List results.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_Refresh__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_Refresh__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Switches the position of the query-tool between vertical and horizontal.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_RotateLayout__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_RotateLayout__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Rotate layout.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_RotateLayout__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_RotateLayout__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Opens a dialog to configure the output options.
        ///
        ///*Advisable when you are only interested in certain query results or when generating grouped query results.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_Custom__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_Custom__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Custom output options.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_Custom__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_Custom__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Generates a list displaying the occurrence and its context (taken from the predefined output settings).
        ///
        ///**This output type does not include merging overlapping occurrences**, only shows content per node (occurrence).
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_FullContent__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_FullContent__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Full size image.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_FullContent__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_FullContent__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Generates a complete list displaying all the occurrences and their context, irrespective of the predefined output settings. Includes comments in the generated output.
        ///
        ///*Advisable when you want to include comments in the generated output.*
        ///
        ///**This output type does not include merging overlapping occurrences**, only shows content per node (occurrence).
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_FullContentIncludeComments__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_FullContentIncludeComments__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Full size image with comments.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_FullContentIncludeComments__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_FullContentIncludeComments__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Generates a list displaying the occurrences and linked comment(s).
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_List__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_List__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Documents, codes and quotations.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_List__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_List__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Generates a list displaying the occurrences and their context (comments and memos, not images).
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_ListWithComments__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_ListWithComments__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Documents, codes and comments.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_ListWithComments__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_ListWithComments__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a You must select a code.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCode__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCode__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Inserts a new QUERY-TOOL based on one Code to the right of the selected atom.
        ///
        ///Applies when selecting any query atom.
        ///
        ///*Advisable when you need to add one additional independent criterion to the query (esp. in search for different concepts).*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCode__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCode__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Insert Code-Tool.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCode__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCode__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a You must select a code group, not allowed in relationship tools.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCodeGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCodeGroup__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Inserts a new Co-Occur Tool based on a Code Group to the right of the selected atom.
        ///
        ///Applies when selecting any query atom.
        ///
        ///*Advisable when a sequential or spatial relationship game needs to be focused on one aspect of data.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCodeGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCodeGroup__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Insert Code-Group-Tool.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCodeGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCodeGroup__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Converts the selected query tool into a **Co-Occur Tool**.
        ///
        ///*Advisable when relationships matter and their order is held.*
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_CooccurOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_CooccurOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Co-Occur operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_CooccurOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_CooccurOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Converts the selected query tool into a **Down Tool** that returns occurrences that have an *enclosing* relationship.
        ///
        ///*Advisable when relationships matter and their order is held.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_DownOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_DownOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Down operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_DownOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_DownOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Converts the selected query tool into an **Encloses Tool** that returns occurrences having an *enclosing* relationship.
        ///
        ///*Advisable when relationships matter and their order is held.*
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_EnclosesOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_EnclosesOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Encloses operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_EnclosesOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_EnclosesOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Converts the selected query tool into a **Follows Tool**.
        ///
        ///*Advisable when relationships matter and their order is held.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_FollowsOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_FollowsOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Follows operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_FollowsOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_FollowsOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Converts the selected query tool into an **Overlapped-By Tool** that returns occurrences that have an *overlapped-by* relationship.
        ///
        ///*Advisable when relationships matter and their order is held.*
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlappedByOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlappedByOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Overlapped-By operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlappedByOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlappedByOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Converts the selected query tool into an **Overlaps Tool** that returns occurrences that have an *overlaps* relationship.
        ///
        ///*Advisable when relationships matter and their order is held.*
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlapsOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlapsOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Overlaps operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlapsOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlapsOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Converts the selected query tool into a **Precedes Tool** that returns occurrences that have a *precedence* relationship type.
        ///
        ///*Advisable when relationships matter and their order is held.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_PrecedesOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_PrecedesOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Precedes operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_PrecedesOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_PrecedesOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Saves the query as a Smart Code in the selected group folder.
        ///
        ///Applies when selecting any query atom.
        ///
        ///*Advisable when a query is capturing useful searched which are worth of repeated use.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SaveAsSmartCode__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SaveAsSmartCode__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Save query.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SaveAsSmartCode__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SaveAsSmartCode__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Converts the selected query tool into a **Siblings Tool** that returns occurrences that have a *sibling* relationship.
        ///
        ///*Advisable when relationships matter and their order is held.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SiblingsOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SiblingsOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Siblings operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SiblingsOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SiblingsOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Select at least a relator or an operator with two search parameters.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SwapArguments__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SwapArguments__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Switches the order of the relationship or operator.
        ///
        ///Applies when selecting any relator or operator.
        ///
        ///*Advisable when relationships matter and their order is held.*
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SwapArguments__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SwapArguments__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Swap the operator's arguments.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SwapArguments__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SwapArguments__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Go select the inner query atom (either another tool or a codegroup).
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_UpOperator__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_UpOperator__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Converts the selected query tool into an **Over Tool** that returns occurrences that have an over relationship.
        ///
        ///*Advisable when relationships matter and their order is held.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_UpOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_UpOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Over operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_UpOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_UpOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Converts the selected query tool into a **Within Tool** that returns occurrences that have an *within* relationship.
        ///
        ///*Advisable when relationships matter and their order is held.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_WithinOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_WithinOperator__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Within operator.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_WithinOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_WithinOperator__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Opens a dialog to configure the output options.
        ///
        ///*Advisable when you are only interested in certain query results or when generating grouped query results.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Scope_Output__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Scope_Output__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Output settings.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Scope_Output__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Scope_Output__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Multiple smart codes selected.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCode__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCode__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Renames or deletes the selected Smart Code.
        ///
        ///Applies when selecting a Smart Code in the Search panel or from within a query
        ///
        ///*Advisable when you need to optimize the way search queries are structured.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCode__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCode__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Open Smart Code Properties-editor.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCode__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCode__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Multiple smart code groups selected.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCodeGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCodeGroup__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Renames or deletes the selected Smart Code Group.
        ///
        ///Applies when selecting a Smart Code Group in the Search panel or from within a query.
        ///
        ///*Advisable when you need to optimize the way search queries are structured.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCodeGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCodeGroup__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Open Smart Code Group Properties-editor.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCodeGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCodeGroup__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Multiple document groups selected.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartDocumentGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartDocumentGroup__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Renames or deletes the selected document group.
        ///
        ///Applies when selecting a document group in the Search panel or in a query.
        ///
        ///*Advisable when you need to optimize the way search queries are built.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartDocumentGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartDocumentGroup__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Open Document Group Properties-editor.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartDocumentGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartDocumentGroup__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Multiple memo groups selected.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartMemoGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartMemoGroup__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Renames or deletes the selected smart memo group.
        ///
        ///Applies when selecting a memo group in the Search panel or in a query
        ///
        ///*Advisable when you need to optimize the way search queries are structured.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartMemoGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartMemoGroup__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Opens Memo Group Properties-editor.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartMemoGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartMemoGroup__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Multiple network groups selected.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartNetworkGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartNetworkGroup__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Renames or deletes the selected smart network group.
        ///
        ///Applies when selecting a network group in the Search panel or from within a query.
        ///
        ///*Advisable when you need to optimize the way search queries are structured.*
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartNetworkGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartNetworkGroup__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Opens Network Group Properties-editor.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartNetworkGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartNetworkGroup__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Adds a new Smart Code Group to the selected group or root.
        ///
        ///*Advisable when you need to organize your searches in groups.*
        ///
        ///[Show the usage demo](/uf:?data-content-type=video&amp;file={0}&amp;data-video-align-horizontal=left&amp;data-video-align-vertical=top)
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_SmartGroupEditor_AddGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_SmartGroupEditor_AddGroup__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create a new smart group.
        /// </summary>
        public static string Help__ScreenTip_AppModule_QueryEditors_SmartGroupEditor_AddGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_SmartGroupEditor_AddGroup__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Exports codes, code-groups, documents, memos and networks organized in groups, as cases and in variable files, optionally including intercoder agreement measurement..
        ///
        ///*Advisable when you have transcribed interviews and answers of surveys and wish a statistical multivariate analysis.*
        /// </summary>
        public static string Help__ScreenTip_AppModules_SPSSExport_Export__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_SPSSExport_Export__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Export to IBM SPSS.
        /// </summary>
        public static string Help__ScreenTip_AppModules_SPSSExport_Export__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_SPSSExport_Export__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Imports ONE SPSS file (*.sav) containing the responses to a text response question from a survey, linking each response to the corresponding respondent Case ID (in-vivo atom codes and a document unit assigned to each response) and the respondent attributes (case-variables).
        ///
        ///*Advisable when you have a spreadsheet with responses from open-ended questions of a survey questionnaire.*
        /// </summary>
        public static string Help__ScreenTip_AppModules_SurveyImport_Import__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_SurveyImport_Import__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Import survey’s free text answers.
        /// </summary>
        public static string Help__ScreenTip_AppModules_SurveyImport_Import__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_SurveyImport_Import__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create new Twitter account.
        /// </summary>
        public static string Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_Twitter__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_Twitter__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Twitter.
        /// </summary>
        public static string Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_Twitter__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_Twitter__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Delete Twitter account.
        /// </summary>
        public static string Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_TwitterResetAccount__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_TwitterResetAccount__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Delete Twitter User.
        /// </summary>
        public static string Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_TwitterResetAccount__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_TwitterResetAccount__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Closes for all open projects and quits the ATLAS.ti program.
        ///
        ///*Advisable when done working on your project.*
        /// </summary>
        public static string Help__ScreenTip_MainApp_ProjectControl_Backstage_Exit__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_MainApp_ProjectControl_Backstage_Exit__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Exit.
        /// </summary>
        public static string Help__ScreenTip_MainApp_ProjectControl_Backstage_Exit__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_MainApp_ProjectControl_Backstage_Exit__Title", resourceCulture);
            }
        }
    }
}
