namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class XamlStrings_es {

        /// <summary>
        ///   Looks up a localized string similar to #networkViews.
        /// </summary>
        public static string NetworkGroupModelList__CheckableListView_DetailsViewColumns__NetworkViewCount {
            get {
                return ResourceManager.GetString("NetworkGroupModelList__CheckableListView_DetailsViewColumns__NetworkViewCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *.
        /// </summary>
        public static string NetworkGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;StackPanel&gt;
        ///      &lt;Grid&gt;
        ///          &lt;Grid.ColumnDefinitions&gt;
        ///              &lt;ColumnDefinition Width=&quot;32&quot;/&gt;
        ///              &lt;ColumnDefinition Width=&quot;*&quot;/&gt;
        ///              &lt;ColumnDefinition Width=&quot;Auto&quot;/&gt;
        ///          &lt;/Grid.ColumnDefinitions&gt;
        ///          &lt;dev:FontAwesomeIcon Grid.RowSpan=&quot;3&quot; Grid.Column=&quot;0&quot; Icon=&quot;{Binding Icon32}&quot; Foreground=&quot;{Binding IconColor}&quot;  Height=&quot;25&quot; Width=&quot;25&quot; VerticalAlignment=&quot;Center&quot; HorizontalAlignment=&quot;Center&quot;/&gt;
        ///          &lt;TextBlock Grid.Row=&quot;0&quot; Grid.Column=&quot;1&quot; Text=&quot;{Binding MenuNameLong, FallbackValue=&apos;&lt;menuName&gt;&apos;}&quot; S [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__Grid__HeaderedContentControl__HeaderedContentControl_Header__Border__Border_ToolTip__StackPanel {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__Grid__HeaderedContentControl__HeaderedContentControl_Header__Border__Border_ToolTip__StackPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;StackPanel&gt;
        ///      &lt;Grid&gt;
        ///          &lt;Grid.ColumnDefinitions&gt;
        ///              &lt;ColumnDefinition Width=&quot;32&quot;/&gt;
        ///              &lt;ColumnDefinition Width=&quot;*&quot;/&gt;
        ///              &lt;ColumnDefinition Width=&quot;Auto&quot;/&gt;
        ///          &lt;/Grid.ColumnDefinitions&gt;
        ///          &lt;dev:FontAwesomeIcon Grid.RowSpan=&quot;3&quot; Grid.Column=&quot;0&quot; Icon=&quot;{Binding Icon32}&quot; Foreground=&quot;{Binding IconColor}&quot;  Height=&quot;25&quot; Width=&quot;25&quot; VerticalAlignment=&quot;Center&quot; HorizontalAlignment=&quot;Center&quot;/&gt;
        ///          &lt;TextBlock Grid.Row=&quot;0&quot; Grid.Column=&quot;1&quot; Text=&quot;{Binding MenuNameLong, FallbackValue=&apos;&lt;menuName&gt;&apos;}&quot; F [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__Grid__HeaderedContentControl__HeaderedContentControl_Header__Border__Border_ToolTip__StackPanel2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__Grid__HeaderedContentControl__HeaderedContentControl_Header__Border__Border_ToolTip__StackPanel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;StackPanel&gt;
        ///      &lt;Grid&gt;
        ///          &lt;Grid.ColumnDefinitions&gt;
        ///              &lt;ColumnDefinition Width=&quot;32&quot;/&gt;
        ///              &lt;ColumnDefinition Width=&quot;*&quot;/&gt;
        ///              &lt;ColumnDefinition Width=&quot;Auto&quot;/&gt;
        ///          &lt;/Grid.ColumnDefinitions&gt;
        ///          &lt;dev:FontAwesomeIcon Grid.RowSpan=&quot;3&quot; Grid.Column=&quot;0&quot; Icon=&quot;{Binding Icon32}&quot; Foreground=&quot;{Binding IconColor}&quot;  Height=&quot;25&quot; Width=&quot;25&quot; VerticalAlignment=&quot;Center&quot; HorizontalAlignment=&quot;Center&quot;/&gt;
        ///          &lt;TextBlock Grid.Row=&quot;0&quot; Grid.Column=&quot;1&quot; Text=&quot;{Binding MenuNameLong, FallbackValue=&apos;&lt;menuName&gt;&apos;}&quot; F [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__Grid__HeaderedContentControl__HeaderedContentControl_Header__Border__Border_ToolTip__StackPanel3 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__Grid__HeaderedContentControl__HeaderedCon" +
                        "tentControl_Header__Border__Border_ToolTip__StackPanel3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;ContextMenu x:Key=&quot;ckbCluster_ContextMenu&quot;&gt;
        ///      &lt;MenuItem Header=&quot;Select Nodes belonging to this Cluster&quot; Click=&quot;CheckNodesOfCluster_Click&quot; /&gt;
        ///  &lt;/ContextMenu&gt;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Resources__ResourceDictionary__ContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Resources__Resou" +
                        "rceDictionary__ContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network: Analyze.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clusters.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab__RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup10 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab__RibbonGroup10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Settings.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup12 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab__RibbonGroup12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visibility.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab__RibbonGroup2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Source.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup3 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab__RibbonGroup3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Appearance.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup4 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab__RibbonGroup4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup5 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab__RibbonGroup5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modify.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup6 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab__RibbonGroup6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Media_Selection.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup7 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab__RibbonGroup7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup8 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab__RibbonGroup8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup9 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab__RibbonGroup9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network: Explore.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network: Format.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab3 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network: Tools.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab4 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__Ribb" +
                        "onTab4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Button x:Name=&quot;Btn&quot; ToolTip=&quot;&quot;
        ///            DataContext=&quot;{Binding}&quot; Command=&quot;{Binding Operation}&quot;
        ///            DockPanel.Dock=&quot;Right&quot;  HorizontalAlignment=&quot;Stretch&quot; 
        ///            Margin=&quot;1,1,2,1&quot;&gt;
        ///        
        ///        &lt;TextBlock Text=&quot;{Binding CurrentNetworkPreset.PresetNumber}&quot; /&gt;
        ///    &lt;/Button&gt;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__Button {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;StackPanel&gt;
        ///        &lt;TextBlock Text=&quot;{Binding Label}&quot; TextAlignment=&quot;Center&quot;/&gt;
        ///    &lt;/StackPanel&gt;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__Button__Button_ToolTip {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__Button__Button_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;StackPanel&gt;
        ///        &lt;TextBlock Text=&quot;{Binding Label}&quot; TextAlignment=&quot;Center&quot;/&gt;
        ///    &lt;/StackPanel&gt;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__Button__Button_ToolTip2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__Button__Button_ToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Button x:Name=&quot;Btn&quot; ToolTip=&quot;{Binding Description}&quot;
        ///            DataContext=&quot;{Binding}&quot; Command=&quot;{Binding Operation}&quot;
        ///            DockPanel.Dock=&quot;Right&quot;  Width=&quot;40&quot; HorizontalAlignment=&quot;Center&quot; 
        ///            Margin=&quot;1,1,2,1&quot;&gt;
        ///        &lt;TextBlock Text=&quot;{Binding Label, FallbackValue=RunSP}&quot; TextAlignment=&quot;Center&quot;/&gt;
        ///    &lt;/Button&gt;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__Button2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Button x:Name=&quot;Btn&quot; ToolTip=&quot;{Binding Description}&quot;
        ///            DataContext=&quot;{Binding}&quot; Command=&quot;{Binding Operation}&quot;
        ///            DockPanel.Dock=&quot;Right&quot;  HorizontalAlignment=&quot;Center&quot; 
        ///            Margin=&quot;1,1,2,1&quot;&gt;
        ///        &lt;TextBlock Text=&quot;{Binding Label}&quot; TextAlignment=&quot;Center&quot;/&gt;
        ///    &lt;/Button&gt;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__Button3 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__Button3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;ComboBox ItemsSource=&quot;{Binding}&quot;
        ///                  IsReadOnly=&quot;False&quot;
        ///                  IsEditable=&quot;False&quot;
        ///                  IsTextSearchEnabled=&quot;False&quot;
        ///                   SelectedItem=&quot;{Binding Path=CurrentNetworkPreset, Mode=TwoWay}&quot;
        ///                  BorderThickness=&quot;1&quot;
        ///                  
        ///                  
        ///                  MinWidth=&quot;120&quot;
        ///                  DropDownWidth=&quot;120&quot; SelectedItemBindingPath=&quot;&quot;  
        ///                  MaxDropDownHeight=&quot;240&quot;   x:Name=&quot;NetworkPresetSelector&quot;
        ///                  
        ///                  &gt;
        ///      [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__ComboBox {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__ComboBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;DataTemplate&gt;
        ///                &lt;Grid&gt;
        ///                    &lt;Grid.ColumnDefinitions&gt;
        ///                        &lt;ColumnDefinition Width=&quot;Auto&quot;/&gt;
        ///                        &lt;ColumnDefinition/&gt;
        ///                        &lt;ColumnDefinition Width=&quot;Auto&quot;/&gt;
        ///                    &lt;/Grid.ColumnDefinitions&gt;
        ///                    &lt;TextBlock Grid.Column=&quot;0&quot; Text=&quot;No.&quot; 
        ///                               HorizontalAlignment=&quot;Right&quot; Margin=&quot;0,0,8,0&quot;/&gt;
        ///                    &lt;TextBlock x:Name=&quot;presetNumber&quot; Grid.Column=&quot;1&quot;  Text=&quot;{Binding PresetNumber}&quot; 
        ///                               HorizontalAlignment=&quot;Left&quot;/&gt;
        ///                    &lt;TextBlock x:Name=&quot;BuildFromMethodTypeD [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__ComboBox__ComboBox_ItemTemplate__DataTemplate__Grid {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__ComboBox__ComboBox_ItemTemplate__DataTemplate__Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;DataTemplate&gt;
        ///                &lt;Grid&gt;
        ///                    &lt;Grid.ColumnDefinitions&gt;
        ///                        &lt;ColumnDefinition Width=&quot;Auto&quot;/&gt;
        ///                        &lt;ColumnDefinition/&gt;
        ///                        &lt;ColumnDefinition Width=&quot;Auto&quot;/&gt;
        ///                    &lt;/Grid.ColumnDefinitions&gt;
        ///                    &lt;TextBlock Grid.Column=&quot;0&quot; Text=&quot;No.&quot; 
        ///                               HorizontalAlignment=&quot;Right&quot; Margin=&quot;0,0,8,0&quot;/&gt;
        ///                    &lt;TextBlock x:Name=&quot;presetNumber&quot; Grid.Column=&quot;1&quot;  Text=&quot;{Binding PresetNumber}&quot; 
        ///                               HorizontalAlignment=&quot;Left&quot;/&gt;
        ///                    &lt;TextBlock x:Name=&quot;BuildFromMethodType2 [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__ComboBox__ComboBox_ItemTemplate__DataTemplate__Grid2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__ComboBox__ComboBox_ItemTemplate__DataTemplate__Grid2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;DataTemplate&gt;
        ///                &lt;Grid&gt;
        ///                    &lt;Grid.ColumnDefinitions&gt;
        ///                        &lt;ColumnDefinition Width=&quot;Auto&quot;/&gt;
        ///                        &lt;ColumnDefinition/&gt;
        ///                        &lt;ColumnDefinition Width=&quot;Auto&quot;/&gt;
        ///                    &lt;/Grid.ColumnDefinitions&gt;
        ///                    &lt;TextBlock Grid.Column=&quot;0&quot; Text=&quot;No.&quot; 
        ///                               HorizontalAlignment=&quot;Right&quot; Margin=&quot;0,0,8,0&quot;/&gt;
        ///                    &lt;TextBlock x:Name=&quot;presetNumber&quot; Grid.Column=&quot;1&quot;  Text=&quot;{Binding PresetNumber}&quot; 
        ///                               HorizontalAlignment=&quot;Left&quot;/&gt;
        ///                    &lt;TextBlock x:Name=&quot;BuildFromMethodType3 [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__ComboBox__ComboBox_ItemTemplate__DataTemplate__Grid3 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__ComboBox__ComboBox_ItemTemplate__DataTemplate__Grid3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;ComboBox ItemsSource=&quot;{Binding}&quot;
        ///                IsReadOnly=&quot;False&quot;
        ///                IsEditable=&quot;False&quot;
        ///                IsTextSearchEnabled=&quot;False&quot;
        ///                 SelectedItem=&quot;{Binding Path=CurrentNetworkPreset, Mode=TwoWay}&quot;
        ///                BorderThickness=&quot;1&quot;
        ///                
        ///                
        ///                MinWidth=&quot;120&quot;
        ///                DropDownWidth=&quot;120&quot; SelectedItemBindingPath=&quot;&quot;  
        ///                MaxDropDownHeight=&quot;240&quot;   x:Name=&quot;NetworkPresetSelector&quot;
        ///                
        ///                
        ///                
        ///                &gt;
        ///      [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__ComboBox2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__ComboBox2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;MenuItem Header=&quot;{Binding Label}&quot; CommandParameter=&quot;{Binding Signature}&quot;
        ///              Command=&quot;{Binding Operation}&quot; ToolTip=&quot;{Binding Description}&quot;&gt;
        ///        &lt;MenuItem.Icon&gt;
        ///            &lt;Border Background=&quot;AliceBlue&quot; BorderThickness=&quot;1&quot; BorderBrush=&quot;BlueViolet&quot; Padding=&quot;0&quot;&gt;
        ///                &lt;ContentControl Content=&quot;&quot; Height=&quot;18&quot; Width=&quot;20&quot; 
        ///                                 Style=&quot;{DynamicResource NetworkViewEditor_MenuSelection_Icon}&quot; &gt;
        ///                    &lt;ContentControl.RenderTransform&gt;
        ///                        &lt;ScaleTransform ScaleX=&quot;.5&quot; ScaleY [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;MenuItem Header=&quot;{Binding Label}&quot; CommandParameter=&quot;{Binding Signature}&quot;
        ///              Command=&quot;{Binding Operation}&quot;  ToolTip=&quot;{Binding Description}&quot;&gt;
        ///        &lt;MenuItem.Icon&gt;
        ///            &lt;Border Background=&quot;AliceBlue&quot; BorderThickness=&quot;1&quot; BorderBrush=&quot;BlueViolet&quot; Padding=&quot;0&quot;&gt;
        ///                &lt;ContentControl Content=&quot;&quot; Height=&quot;18&quot; Width=&quot;20&quot; 
        ///                                 Style=&quot;{DynamicResource NetworkViewEditor_MenuSelection_Icon}&quot; &gt;
        ///                    &lt;ContentControl.RenderTransform&gt;
        ///                        &lt;ScaleTransform ScaleX=&quot;.5&quot; S [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;MenuItem DataContext=&quot;{Binding}&quot; ItemsSource=&quot;{Binding}&quot; Header=&quot;{Binding Label}&quot; CommandParameter=&quot;{Binding Signature}&quot;
        ///              Command=&quot;{Binding Operation}&quot; ToolTip=&quot;{Binding Description}&quot;&gt;
        ///        &lt;MenuItem.Icon&gt;
        ///            &lt;Border Background=&quot;AliceBlue&quot; BorderThickness=&quot;1&quot; BorderBrush=&quot;BlueViolet&quot; Padding=&quot;0&quot;&gt;
        ///                &lt;ContentControl Content=&quot;&quot; Height=&quot;18&quot; Width=&quot;20&quot; 
        ///                                 Style=&quot;{DynamicResource NetworkViewEditor_MenuSelection_Icon}&quot; &gt;
        ///                    &lt;ContentControl.RenderTransform&gt;
        ///     [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton__MenuItem3 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__SplitButton__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;MenuItem DataContext=&quot;{Binding}&quot; ItemsSource=&quot;{Binding}&quot; Header=&quot;{Binding Label}&quot; CommandParameter=&quot;{Binding Signature}&quot;
        ///              Command=&quot;{Binding Operation}&quot; ToolTip=&quot;{Binding Description}&quot;&gt;
        ///        &lt;MenuItem.Icon&gt;
        ///            &lt;Border Background=&quot;AliceBlue&quot; BorderThickness=&quot;1&quot; BorderBrush=&quot;BlueViolet&quot; Padding=&quot;0&quot;&gt;
        ///                &lt;ContentControl Content=&quot;&quot; Height=&quot;18&quot; Width=&quot;20&quot; 
        ///                                 Style=&quot;{DynamicResource NetworkViewEditor_MenuSelection_Icon}&quot; &gt;
        ///                    &lt;ContentControl.RenderTransform&gt;
        ///     [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton__MenuItem4 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__SplitButton__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;MenuItem Header=&quot;{Binding Label}&quot; 
        ///              ItemsSource=&quot;{Binding ElementName=MWHost, Path=DataContext.MasterWindow.OperationsMenuTree.ShortcounMenuTreeRoots[1].ChildOperations}&quot;&gt;
        ///        &lt;MenuItem.Icon&gt;
        ///            &lt;Border Background=&quot;AliceBlue&quot; BorderThickness=&quot;1&quot; BorderBrush=&quot;BlueViolet&quot; Padding=&quot;0&quot;&gt;
        ///                &lt;ContentControl Content=&quot;&quot; Height=&quot;18&quot; Width=&quot;20&quot; 
        ///                                 Style=&quot;{DynamicResource NetworkViewEditor_MenuLayout_Icon}&quot; &gt;
        ///        [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton__MenuItem5 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__SplitButton__MenuItem5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Button Command=&quot;{Binding Operation}&quot; DataContext=&quot;{Binding}&quot; ToolTip=&quot;{Binding Description}&quot;
        ///                        Width=&quot;200&quot;&gt;
        ///            &lt;Grid&gt;
        ///                &lt;Grid.ColumnDefinitions&gt;
        ///                    &lt;ColumnDefinition Width=&quot;30&quot;/&gt;
        ///                    &lt;ColumnDefinition/&gt;
        ///                &lt;/Grid.ColumnDefinitions&gt;
        ///                    &lt;Border Background=&quot;AliceBlue&quot; BorderThickness=&quot;1&quot; BorderBrush=&quot;BlueViolet&quot; Padding=&quot;0&quot;&gt;
        ///                    &lt;ContentControl Content=&quot;&quot; Height=&quot;18&quot; [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton16 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__SplitButton16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Button Command=&quot;{Binding Operation}&quot;  DataContext=&quot;{Binding}&quot; ToolTip=&quot;{Binding Description}&quot;
        ///                        Width=&quot;200&quot;&gt;
        ///            &lt;Grid&gt;
        ///                &lt;Grid.ColumnDefinitions&gt;
        ///                    &lt;ColumnDefinition Width=&quot;30&quot;/&gt;
        ///                    &lt;ColumnDefinition/&gt;
        ///                &lt;/Grid.ColumnDefinitions&gt;
        ///                    &lt;Border Background=&quot;AliceBlue&quot; BorderThickness=&quot;1&quot; BorderBrush=&quot;BlueViolet&quot; Padding=&quot;0&quot;&gt;
        ///        [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton21 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__SplitButton21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Button Command=&quot;{Binding Operation}&quot; DataContext=&quot;{Binding}&quot;
        ///                        ToolTip=&quot;{Binding Description}&quot; Width=&quot;200&quot;&gt;
        ///            &lt;Grid&gt;
        ///                &lt;Grid.ColumnDefinitions&gt;
        ///                    &lt;ColumnDefinition Width=&quot;30&quot;/&gt;
        ///                    &lt;ColumnDefinition/&gt;
        ///                &lt;/Grid.ColumnDefinitions&gt;
        ///                    &lt;Border Background=&quot;AliceBlue&quot; BorderThickness=&quot;1&quot; BorderBrush=&quot;BlueViolet&quot; Padding=&quot;0&quot;&gt;
        ///        [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton7 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate__SplitButton7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Button Command=&quot;{Binding Operation}&quot; DataContext=&quot;{Binding}&quot; ToolTip=&quot;{Binding Description}&quot;&gt;
        ///            &lt;Grid Width=&quot;210&quot;&gt;
        ///                &lt;Grid.ColumnDefinitions&gt;
        ///                    &lt;ColumnDefinition Width=&quot;30&quot;/&gt;
        ///                    &lt;ColumnDefinition/&gt;
        ///                &lt;/Grid.ColumnDefinitions&gt;
        ///                    &lt;Border Background=&quot;AliceBlue&quot; BorderThickness=&quot;1&quot; BorderBrush=&quot;BlueViolet&quot; Padding=&quot;0&quot;&gt;
        ///                    &lt;ContentControl Content=&quot;&quot; Height [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate26 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__" +
                        "ControlTemplate26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;ListView.View&gt;
        ///                &lt;GridView  &gt;
        ///                    &lt;GridViewColumn Header=&quot;Name&quot; DisplayMemberBinding=&quot;{Binding Name}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Nodes&quot; DisplayMemberBinding=&quot;{Binding NodeCount}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Links(Margin&gt;..&quot; DisplayMemberBinding=&quot;{Binding LinkCountAboveMargin}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Links(&amp;lt;Margin)&quot; DisplayMemberBinding=&quot;{Binding LinkCountBelowMargin}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Unassigned Links&quot; DisplayMemberBinding=&quot;{Binding LinkCountDangling}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Cluster List&quot; DisplayMemberB [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewGroupList_GenericListView {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;ListView.View&gt;
        ///                &lt;GridView  &gt;
        ///                    &lt;GridViewColumn Header=&quot;Name&quot; DisplayMemberBinding=&quot;{Binding Name}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Nodes&quot; DisplayMemberBinding=&quot;{Binding NodeCount}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Links(Margin&gt;..&quot; DisplayMemberBinding=&quot;{Binding LinkCountAboveMargin}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Links(&amp;lt;Margin)&quot; DisplayMemberBinding=&quot;{Binding LinkCountBelowMargin}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Unassigned Links&quot; DisplayMemberBinding=&quot;{Binding LinkCountDangling}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Cluster List&quot; DisplayMemberB [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nodes.
        /// </summary>
        public static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links(Margin&gt;..).
        /// </summary>
        public static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links(&amp;lt;Margin).
        /// </summary>
        public static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to #networkViews.
        /// </summary>
        public static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *.
        /// </summary>
        public static string NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Array x:Key=&quot;CustomContextMenuItems&quot; Type=strings:strings&gt;
        ///        &lt;MenuItem Header=&quot;NEW -Empty-&quot; Click=&quot;NetworkViewGroupList_CreateGroupButton_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;NEW from selection&quot; Click=&quot;NetworkViewGroupList_CreateGroupFromSelectionButton_Click&quot;/&gt;
        ///        &lt;Separator/&gt;
        ///    &lt;/Array&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuI" +
                        "tems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Array x:Key=&quot;CustomContextMenuItems&quot; Type=strings:strings&gt;
        ///        &lt;MenuItem Header=&quot;NEW -Empty-&quot; Click=&quot;NetworkViewGroupList_CreateGroupButton_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;NEW from selection&quot; Click=&quot;NetworkViewGroupList_CreateGroupFromSelectionButton_Click&quot;/&gt;
        ///        &lt;Separator/&gt;
        ///        &lt;MenuItem Header=&quot;Remove&quot; Click=&quot;DeleteGroupbutton_Click&quot;/&gt;
        ///    &lt;/Array&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuI" +
                        "tems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Array x:Key=&quot;CustomContextMenuItems&quot; Type=strings:strings&gt;
        ///        &lt;MenuItem Header=&quot;New -Empty-&quot; Click=&quot;NetworkViewGroupList_CreateGroupButton_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;New from selection&quot; Click=&quot;NetworkViewGroupList_CreateGroupFromSelectionButton_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;Assign Selection&quot; Click=&quot;NetworkViewGroupList_AssignNetworkestoGroupFromSelectionButton_Click&quot;/&gt;
        ///        &lt;Separator/&gt;
        ///        &lt;MenuItem Header=&quot;Remove&quot; Click=&quot;DeleteGroupbutton_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;Rename&quot; Click=&quot;RenameGroupFromMenuItem_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;Clear Empty&quot; Click=&quot;RemoveEmptyGroups_Click&quot;/&gt;
        ///    &lt;/Array&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuI" +
                        "tems__Array__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;RibbonContextualTabGroup Header=&quot;GroupsContext&quot;
        ///                                     Background=&quot;Crimson&quot; BorderBrush=&quot;Crimson&quot;
        ///                                     ContextualTabGroupHeaderTop=&quot;1.8&quot;
        ///                                     &gt;&lt;/RibbonContextualTabGroup&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsManager_" +
                        "ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;RibbonTab Header=&quot;Networks: Analyze&quot; ContextualTabGroupHeader=&quot;GroupsContext&quot;
        ///                     &gt;
        ///                  &lt;RibbonGroup Header=&quot;Statistics&quot;&gt;
        ///                   
        ///                      &lt;ContentControl Style=&quot;{DynamicResource NetworkGroupList_Statistics}&quot; Height=&quot;{Binding RelativeSource={RelativeSource Self},Path=ActualHeight}&quot;/&gt;
        ///                      &lt;!--&lt;Button DataContext=&quot;{Binding NodeListView.ResultingCategories.CurrentItem.ContainerStatistics}&quot; 
        ///                              Command=&quot;{Binding Operation}&quot; /&gt;--&gt;
        ///              [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Analyze {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Analyze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;RibbonTab Header=&quot;Networks: Explore&quot; ContextualTabGroupHeader=&quot;GroupsContext&quot;&gt;
        ///                  &lt;RibbonGroup Header=&quot;Groups&quot;&gt;
        ///                      &lt;Button Style=&quot;{StaticResource LargeButton}&quot;
        ///                    Width=&quot;40&quot;
        ///                        Click=&quot;NetworkViewGroupList_CreateGroupButton_Click&quot;&gt;
        ///                &lt;StackPanel&gt;
        ///                    &lt;TextBlock Text=&quot;New&quot; TextAlignment=&quot;Center&quot;/&gt;
        ///                &lt;/StackPanel&gt;
        ///            &lt;/Button&gt;
        ///                      &lt;Button Style [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Explore {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Explore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Button Style=&quot;{StaticResource LargeButton}&quot;
        ///                        ToolTip=&quot;Create a group defining specific network views&quot;
        ///                        Background=&quot;Tomato&quot; Foreground=&quot;White&quot; Width=&quot;40&quot;
        ///                        Click=&quot;NetworkViewGroupList_CreateGroupButton_Click&quot;&gt;
        ///        &lt;StackPanel&gt;
        ///            &lt;TextBlock Text=&quot;New&quot; TextAlignment=&quot;Center&quot;/&gt;
        ///        &lt;/StackPanel&gt;
        ///    &lt;/Button&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;MenuItem Header=&quot;Horizontal&quot; Click=&quot;NetworkViewGroupList_CreateHorizontalSmartGroupSmartgroupFromGridButton_Click&quot; /&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__Men" +
                        "uItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;MenuItem Header=&quot;Vertical&quot; Click=&quot;NetworkViewGroupList_CreateVerticalSmartGroupSmartgroupFromGridButton_Click&quot;/&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__Men" +
                        "uItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Button Style=&quot;{StaticResource RibbonButton_SyntheticCommand_Decisor_Style}&quot;  
        ///                              Tag=&quot;{Binding RelativeSource={RelativeSource Self}, Path=DataContext.Description}&quot;
        ///                              ToolTip=&quot;Create a group defining specific network views&quot;
        ///                              Command=&quot;{Binding Operation}&quot;
        ///                              Click=&quot;GroupManager_Duplicate_Group&quot;&gt;
        ///                        &lt;Button.DataContext&gt;
        ///                            &lt;Binding Path=&quot;RelatedRibbonTemplate.First&quot;/&gt;
        ///                        &lt;/Button.DataContext&gt;
        ///       [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplic" +
                        "ate_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Button Style=&quot;{StaticResource LargeButton}&quot; Width=&quot;40&quot;
        ///            ToolTip=&quot;Create a group defining specific network views&quot;
        ///            Click=&quot;NetworkGroupsManagerExcelExport_Click&quot;&gt;
        ///                    &lt;StackPanel ToolTip=&quot;Use Excell to export the list of network and their association to groups&quot;&gt;
        ///                        &lt;!--&lt;fa:FontAwesomeIcon Icon=&quot;FileExcelOutline&quot; /&gt;--&gt;
        ///                        &lt;TextBlock Text=&quot;To Excel&quot; TextAlignment [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select only one group.
        /// </summary>
        public static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_DisableReason {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a new network group.
        /// </summary>
        public static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Text {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Group..
        /// </summary>
        public static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;UserControl ... &gt;
        ///..
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Array x:Key=&quot;CustomContextMenuItems&quot; Type=strings:strings&gt;
        ///        &lt;MenuItem Header=&quot;NEW -Empty-&quot; Click=&quot;GroupsManager_CreateNormalGroup&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;NEW from selection&quot; Click=&quot;NetworkViewGroupList_CreateGroupFromSelectionButton_Click&quot;/&gt;
        ///        &lt;Separator/&gt;
        ///    &lt;/Array&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_Netwo" +
                        "rkViewGroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Array x:Key=&quot;CustomContextMenuItems&quot; Type=strings:strings&gt;
        ///        &lt;MenuItem Header=&quot;NEW -Empty-&quot; Click=&quot;GroupsManager_CreateNormalGroup&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;NEW from selection&quot; Click=&quot;NetworkViewGroupList_CreateGroupFromSelectionButton_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;Duplicate&quot; Click=&quot;GroupManager_Duplicate_Group&quot;/&gt;
        ///        &lt;Separator/&gt;
        ///        &lt;MenuItem Header=&quot;Remove&quot; Click=&quot;DeleteGroupbutton_Click&quot;/&gt;
        ///    &lt;/Array&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_Netwo" +
                        "rkViewGroupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Array x:Key=&quot;CustomContextMenuItems&quot; Type=strings:strings&gt;
        ///        &lt;MenuItem Header=&quot;New -Empty-&quot; Click=&quot;GroupsManager_CreateNormalGroup&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;New from selection&quot; Click=&quot;NetworkViewGroupList_CreateGroupFromSelectionButton_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;Assign Selection&quot; Click=&quot;NetworkViewGroupList_AssignNetworkestoGroupFromSelectionButton_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;Duplicate&quot; Click=&quot;GroupManager_Duplicate_Group&quot;/&gt;
        ///        &lt;Separator/&gt;
        ///        &lt;MenuItem Header=&quot;Remove&quot; Click=&quot;DeleteGroupbutton_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;Rename&quot; Click=&quot;RenameGroupFromMenuItem_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;Clear Empty&quot; Click=&quot;RemoveEmptyGroups_Click&quot;/&gt;
        ///    &lt;/Array&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_Netwo" +
                        "rkViewGroupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Array x:Key=&quot;CustomContextMenuItems&quot; Type=strings:strings&gt;
        ///        &lt;MenuItem Header=&quot;New -Empty-&quot; Click=&quot;GroupsManager_CreateNormalGroup&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;New from selection&quot; Click=&quot;NetworkViewGroupList_CreateGroupFromSelectionButton_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;Rename&quot; Click=&quot;RenameGroupFromMenuItem_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;Clear Empty&quot; Click=&quot;RemoveEmptyGroups_Click&quot;/&gt;
        ///    &lt;/Array&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_Netwo" +
                        "rkViewGroupList_CustomContextMenuItems_Array5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Array x:Key=&quot;CustomContextMenuItems&quot; Type=strings:strings&gt;
        ///        &lt;MenuItem Header=&quot;New -Empty-&quot; Click=&quot;GroupsManager_CreateNormalGroup&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;New from selection&quot; Click=&quot;NetworkViewGroupList_CreateGroupFromSelectionButton_Click&quot;/&gt;
        ///        &lt;MenuItem Header=&quot;Duplicate&quot; Click=&quot;GroupManager_Duplicate_Group&quot;/&gt;
        ///        &lt;Separator/&gt;
        ///        &lt;MenuItem Header=&quot;Clear Empty&quot; Click=&quot;RemoveEmptyGroups_Click&quot;/&gt;
        ///    &lt;/Array&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_Netwo" +
                        "rkViewGroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;RibbonTab Header=&quot;Networks: Explore&quot; ContextualTabGroupHeader=&quot;GroupsContext&quot;&gt;
        ///                  &lt;RibbonGroup Header=&quot;Groups&quot;&gt;
        ///                      &lt;ContentControl Style=&quot;{DynamicResource RibbonTemplate_Selector_NetworkViewGroupsManager_Empty_Item_Automagically_Create}&quot;
        ///                    Width=&quot;40&quot;
        ///                       /&gt;
        ///            &lt;/Button&gt;
        ///                      &lt;ContentControl Style=&quot;{DynamicResource RibbonTemplate_Selector_NetworkViewGroupsManager_Empty_Item_Automagically_Create}&quot;
        ///                    Width=&quot;40&quot;
        ///                       [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;RibbonGroup Header=&quot;Groups&quot;&gt;
        ///                      &lt;ContentControl Style=&quot;{DynamicResource RibbonTemplate_Selector_NetworkViewGroupsManager_New_Normal_Group}&quot;
        ///                    Width=&quot;40&quot;
        ///                       /&gt;
        ///                      &lt;ContentControl Style=&quot;{DynamicResource RibbonTemplate_Selector_NetworkViewGroupsManager_CreateNormalGroup}&quot;
        ///                    Width=&quot;40&quot;
        ///                       /&gt;
        ///                      &lt;ContentControl Style=&quot;{DynamicResource RibbonTemplate_Selector_NetworkViewGroupsManager_EditSmartGroup}&quot;  
        ///                    Width=&quot;40&quot;       
        ///                       /&gt;
        ///             [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;RibbonGroup Header=&quot;Group Contents&quot;&gt;
        ///                      &lt;ContentControl Style=&quot;{DynamicResource RibbonTemplate_Selector_NetworkViewGroupsManager_CreateSmartGroup}&quot;  
        ///                    Width=&quot;40&quot;   
        ///                       /&gt;
        ///                      &lt;ContentControl Style=&quot;{DynamicResource RibbonTemplate_Selector_NetworkViewGroupsManager_Add_Group}&quot;
        ///                    Width=&quot;40&quot;  
        ///                       /&gt;
        ///                      &lt;ContentControl Style=&quot;{DynamicResource RibbonTemplate_Selector_NetworkViewGroupsManager_Remove_Group}&quot;
        ///                    Width=&quot;40&quot;
        ///                       /& [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;RibbonGroup Header=&quot;Export&quot;&gt;
        ///                      &lt;Button Style=&quot;{DynamicResource LargeButton}&quot;
        ///                    Width=&quot;80&quot;
        ///                            Click=&quot;NetworkGroupList_AddNetworkstoGroupFromSearchButton_Click&quot;&gt;
        ///                    &lt;StackPanel&gt;
        ///                        &lt;TextBlock Text=&quot;Export to Excel&quot; TextAlignment=&quot;Center&quot;/&gt;
        ///                    &lt;/StackPanel&gt;
        ///                &lt;/Button&gt;
        ///                  &lt;/RibbonGroup&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Button Style=&quot;{StaticResource LargeButton}&quot;
        ///            ToolTip=&quot;Create a new smart gro using the last grid shown&quot;
        ///            Click=&quot;NetworkViewGroupList_CreateSmartGroupFromGridButton_Click&quot;&gt;
        ///                    &lt;StackPanel&gt;
        ///                        &lt;TextBlock Text=&quot;NEW by &amp;#13; Filter&quot; TextAlignment=&quot;Center&quot;/&gt;
        ///                    &lt;/StackPanel&gt;
        ///                &lt;/Button&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitBu" +
                        "tton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  &lt;StatusBar Grid.Row=&quot;2&quot; Background=&quot;#FFEEEEF2&quot; 
        ///             HorizontalAlignment=&quot;Stretch&quot; Foreground=&quot;Black&quot;&gt;
        ///        &lt;StatusBar.ItemsPanel&gt;
        ///            &lt;ItemsPanelTemplate&gt;
        ///                &lt;DockPanel HorizontalAlignment=&quot;Stretch&quot; FlowDirection=&quot;LeftToRight&quot;/&gt;
        ///            &lt;/ItemsPanelTemplate&gt;
        ///        &lt;/StatusBar.ItemsPanel&gt;
        ///        &lt;StatusBarItem  Background=&quot;#FFEEEEF1&quot;
        ///                       VerticalContentAlignment=&quot;Center&quot; HorizontalContentAlignment=&quot;Stretch&quot; HorizontalAlignment=&quot;Stretch&quot;
        ///                       Width=&quot;Auto&quot;
        ///                       &gt;
        ///      [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;StackPanel Orientation=&quot;Horizontal&quot; Grid.Column=&quot;0&quot;  &gt;
        ///                            &lt;!--&lt;TextBox FontSize=&quot;14&quot; 
        ///                                    Width=&quot;240&quot;  Height=&quot;20&quot; 
        ///                                    Background=&quot;LightBlue&quot;
        ///                                 Text=&quot;{Binding Path=NameForTitle}&quot; TextAlignment=&quot;Left&quot;  /&gt;--&gt;
        ///                            &lt;TextBlock Text=&quot;{Binding Source={x:Static local:DocumentWindow.Current}, Path=TitleStringBoundTo}&quot;
        ///                                   /&gt;
        ///                            &lt;TextBlock Text=&quot; — Selector App [Networks]&quot;  /&gt;
        ///                        &lt;/StackPanel&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_Stack" +
                        "Panel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;StackPanel Orientation=&quot;Horizontal&quot; Grid.Column=&quot;0&quot;  &gt;
        ///                                    &lt;StackPanel&gt;
        ///                                &lt;TextBlock Text=&quot;{Binding Source={x:Static local:DocumentWindow.Current}, Path=TitleStringBoundTo}&quot;
        ///                                   /&gt;
        ///                                &lt;TextBlock Text=&quot; — Selector App [Networks]&quot;  /&gt;
        ///                            &lt;/StackPanel&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_Stack" +
                        "Panel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;/StatusBarItem&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///
        ///    &lt;StatusBarItem HorizontalAlignment=&quot;Stretch&quot; HorizontalContentAlignment=&quot;Right&quot;
        ///                    DockPanel.Dock=&quot;Right&quot;
        ///                    Width=&quot;Auto&quot;
        ///                   &gt;
        ///        &lt;TextBlock Text=&quot;{Binding  NetworkViewGroupList.Model.SelectedItems.Count}&quot; 
        ///                   HorizontalAlignment=&quot;Right&quot;/&gt;
        ///    &lt;/StatusBarItem&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///
        ///    &lt;StatusBarItem DataContext=&quot;{Binding Source={x:Static manager:Manager.GroupManager}}&quot;
        ///                    HorizontalAlignment=&quot;Stretch&quot; HorizontalContentAlignment=&quot;Center&quot;&gt;
        ///        &lt;TextBlock Text=&quot;{Binding  NetworkViewGroupList.Model.ListViewItems.Count}&quot; HorizontalAlignment=&quot;Right&quot;/&gt;
        ///    &lt;/StatusBarItem&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;cwo:StatusBarZoom DockPanel.Dock=&quot;Right&quot; DataContext=&quot;{Binding Source={x:Static manager:Manager.NetworkManager}}&quot;
        ///                        d:DataContext=&quot;{d:DesignInstance IsDesignTimeCreatable=False, Type={x:Type netManagers:NetworkManager}}&quot;/&gt;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;UserControl x:Class=&quot;RENVETIX.ElsaTia.ApplicationModules.NetworkViewGroupsManager.NetworkViewGroupsManagerVIew&quot;
        ///             xmlns=&quot;http://schemas.microsoft.com/winfx/2006/xaml/presentation&quot;
        ///             xmlns:x=&quot;http://schemas.microsoft.com/winfx/2006/xaml&quot; 
        ///             xmlns:strings=&quot;clr-namespace:System;assembly=mscorlib&quot;
        ///             xmlns:local=&quot;clr-namespace:RENVETIX.ElsaTia.ApplicationModules&quot;
        ///             xmlns:manager=&quot;clr-namespace:RENVETIX.ElsaTia.Managers;assembly=RENVETIX.ElsaTia.Extension&quot;
        ///             xmlns:command=&quot;clr-namespace:RENVETIX.ElsaTia.ApplicationModules.C [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewGroupsManager_GroupManager2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Button Style=&quot;{StaticResource LargeButton}&quot;
        ///            ToolTip=&quot;isplay the Filtering Grid for the selected Group&quot;
        ///            Click=&quot;NetworkViewGroupsManager_EditSmartNetworkViewGroup&quot;&gt;
        ///                    &lt;StackPanel&gt;
        ///                        &lt;TextBlock Text=&quot;Edit Grid&quot; TextAlignment=&quot;Center&quot;/&gt;
        ///                    &lt;/StackPanel&gt;
        ///                &lt;/Button&gt;.
        /// </summary>
        public static string NetworkViewGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartNetworkViewGroup__Button {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartNetworkViewGro" +
                        "up__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;ListView.View&gt;
        ///                &lt;GridView &gt;
        ///                    &lt;GridViewColumn Header=&quot;Name&quot; DisplayMemberBinding=&quot;{Binding Name}&quot; Width=&quot;150&quot; /&gt;
        ///                    &lt;!--&lt;GridViewColumn Header=&quot;Nodes&quot; DisplayMemberBinding=&quot;{Binding NodeCount}&quot;/&gt;--&gt;
        ///                    &lt;GridViewColumn Header=&quot;Links&quot; DisplayMemberBinding=&quot;{Binding LinkCountAboveMargin}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Reverse&quot; DisplayMemberBinding=&quot;{Binding LinkCountToMenu}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Forward&quot; DisplayMemberBindin [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewList_GenericListView {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;ListView.View&gt;
        ///                &lt;GridView &gt;
        ///                    &lt;GridViewColumn Header=&quot;Name&quot; DisplayMemberBinding=&quot;{Binding Name}&quot; Width=&quot;150&quot; /&gt;
        ///                    &lt;!--&lt;GridViewColumn Header=&quot;Nodes&quot; DisplayMemberBinding=&quot;{Binding NodeCount}&quot;/&gt;--&gt;
        ///                    &lt;GridViewColumn Header=&quot;Links&quot; DisplayMemberBinding=&quot;{Binding LinkCountAboveMargin}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Reverse&quot; DisplayMemberBinding=&quot;{Binding LinkCountToMenu}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Forward&quot; DisplayMemberBindin [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links.
        /// </summary>
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverse.
        /// </summary>
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forward.
        /// </summary>
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dirty.
        /// </summary>
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to #networks.
        /// </summary>
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to * .
        /// </summary>
        public static string NetworkViewList_GenericListView_GenericListView_SingleColumnViewColumn {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_SingleColumnViewColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;ListView.ItemTemplate&gt;
        ///            &lt;DataTemplate&gt;
        ///                &lt;StackPanel Orientation=&quot;Horizontal&quot;&gt;
        ///                    &lt;ToggleButton  IsEnabled=&quot;{Binding CanObserveOrDisplay}&quot; IsThreeState=&quot;False&quot;  CommandParameter=&quot;Margin&quot;
        ///                  IsChecked=&quot;{Binding IsVisible, UpdateSourceTrigger=PropertyChanged}&quot; CommandTarget=&quot;GenericListView&quot;/&gt;
        ///                    &lt;TextBlock Text=&quot;{Binding Name}&quot;/&gt;
        ///                &lt;/StackPanel&gt;
        ///                  &lt;!--&lt;TextBlock Text=&quot;{Binding IsCurrentOperation}&quot;/&gt;--&gt;
        ///             [rest of string was truncated]&quot;;.
        /// </summary>
        public static string NetworkViewModelList__CheckableListView {
            get {
                return ResourceManager.GetString("NetworkViewModelList__CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;ListView.View&gt;
        ///            &lt;GridView &gt;
        ///                &lt;GridView.ColumnHeaderContainerStyle&gt;
        ///                    &lt;Style TargetType=&quot;GridViewColumnHeader&quot;&gt;
        ///                        &lt;Setter Property=&quot;Visibility&quot; Value=&quot;Collapsed&quot;/&gt;
        ///                    &lt;/Style&gt;
        ///                &lt;/GridView.ColumnHeaderContainerStyle&gt;
        ///                &lt;GridViewColumn Header=&quot;Name  &quot; DisplayMemberBinding=&quot;{Binding Name}&quot; /&gt;
        ///            &lt;/GridView&gt;
        ///        &lt;/ListView.View&gt;.
        /// </summary>
        public static string NetworkViewModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("NetworkViewModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *.
        /// </summary>
        public static string NetworkViewModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;ListView.View&gt;
        ///                &lt;GridView  &gt;
        ///                    &lt;GridViewColumn Header=&quot;Name&quot; DisplayMemberBinding=&quot;{Binding Name}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Nodes&quot; DisplayMemberBinding=&quot;{Binding NodeCount}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Links&quot; DisplayMemberBinding=&quot;{Binding LinkCount}&quot;/&gt;
        ///                &lt;/GridView&gt;
        ///            &lt;/ListView.View&gt;.
        /// </summary>
        public static string NetworkViewNodeList_GenericListView {
            get {
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;ListView.View&gt;
        ///                &lt;GridView  &gt;
        ///                    &lt;GridViewColumn Header=&quot;Name&quot; DisplayMemberBinding=&quot;{Binding Name}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Nodes&quot; DisplayMemberBinding=&quot;{Binding NodeCount}&quot;/&gt;
        ///                    &lt;GridViewColumn Header=&quot;Links&quot; DisplayMemberBinding=&quot;{Binding LinkCount}&quot;/&gt;
        ///                &lt;/GridView&gt;
        ///            &lt;/ListView.View&gt;.
        /// </summary>
        public static string NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *.
        /// </summary>
        public static string NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
    }
}
