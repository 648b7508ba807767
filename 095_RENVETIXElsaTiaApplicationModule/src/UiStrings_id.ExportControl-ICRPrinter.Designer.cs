namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    using System;
    
    
    public partial class UiStrings_id {
        /// <summary>
        ///   Looks up a localized string similar to Semua ({0}) dokumen.
        /// </summary>
        public static string ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments {
            get {
                return ResourceManager.GetString("ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} tidak dikembalikan!.
        /// </summary>
        public static string ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments2 {
            get {
                return ResourceManager.GetString("ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} dikembalikan{1}{2}!.
        /// </summary>
        public static string ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments3 {
            get {
                return ResourceManager.GetString("ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} dokumen ({1}) dikecualikan.
        /// </summary>
        public static string ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments4 {
            get {
                return ResourceManager.GetString("ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments4", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} dimasukkan.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__operatorTerm {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__operatorTerm", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} dikecualikan.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__operatorTerm2 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__operatorTerm2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} Semua dokumen.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} grup tertentu.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm10 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm10", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} Semua grup tertentu.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm11 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm11", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} Tidak memiliki grup tertentu.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm12 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm12", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} {1}.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm2 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0}, {1}.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm3 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Gambar dalam {0}.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm4 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm4", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Gambar dalam/di luar {0}.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm5 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm5", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Gambar di luar {0}.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm6 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm6", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Semua komentar.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm7 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm7", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Komentar untuk {0}.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm8 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm8", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Komentar bukan untuk {0}.
        /// </summary>
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm9 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm9", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Entitas.
        /// </summary>
        public static string ExportModeConverter__Convert__modeName {
            get {
                return ResourceManager.GetString("ExportModeConverter__Convert__modeName", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hyperlink.
        /// </summary>
        public static string ExportModeConverter__Convert__modeName2 {
            get {
                return ResourceManager.GetString("ExportModeConverter__Convert__modeName2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Impor CAQDAS Data v1.0.
        /// </summary>
        public static string ExportModeConverter__Convert__modeName3 {
            get {
                return ResourceManager.GetString("ExportModeConverter__Convert__modeName3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Nilai misah titik dan koma.
        /// </summary>
        public static string Extensions__CreateMethodTerm__term {
            get {
                return ResourceManager.GetString("Extensions__CreateMethodTerm__term", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Histori Analisis.
        /// </summary>
        public static string Extensions__CreateMethodTerm__term2 {
            get {
                return ResourceManager.GetString("Extensions__CreateMethodTerm__term2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quick Undo = {0}.
        /// </summary>
        public static string FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0}  {1}.
        /// </summary>
        public static string FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg2 {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Perbaiki.
        /// </summary>
        public static string FloatingWindowRibbon__QuickRedo_Executed {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickRedo_Executed", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Batal di lakukan.
        /// </summary>
        public static string FloatingWindowRibbon__QuickUndo_Executed {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickUndo_Executed", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Ekstraksi lokasi.
        /// </summary>
        public static string FocusGroupAutoCodingHandler__ExtractLocations__wu_AsyncClient_StatusText__Execute_caption {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHandler__ExtractLocations__wu_AsyncClient_StatusText__Execute_caption" +
                        "", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to [Memo] {0}.
        /// </summary>
        public static string FocusGroupAutoCodingHelper__AddTagsToGroups__groupName {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__AddTagsToGroups__groupName", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tambah kelompok kode.
        /// </summary>
        public static string FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_caption {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_caption", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tambah kelompok kode.
        /// </summary>
        public static string FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_undoTitle {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_undoTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Koding Otomatis dari grup fokus.
        /// </summary>
        public static string FocusGroupAutoCodingHelper__CreateCodings__Execute_caption {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__CreateCodings__Execute_caption", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Koding Otomatis dari grup fokus.
        /// </summary>
        public static string FocusGroupAutoCodingHelper__CreateCodings__Execute_undoTitle {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__CreateCodings__Execute_undoTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Membuat kelompok kode dasar, kode leksikal dan kode properti.
        /// </summary>
        public static string FocusGroupAutoCodingHelper__CreateCodings__this_ProgressClient_StatusText__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__CreateCodings__this_ProgressClient_StatusText__Execute_savin" +
                        "gChangesText", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Batal.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__BackButtonTitle {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__BackButtonTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Batal.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__BackButtonTitle2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__BackButtonTitle2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Batal.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__BackButtonTitle3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__BackButtonTitle3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Langkah 2 dari 3 : Selesai.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__CancelButtonTitle {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__CancelButtonTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Langkah 2 dari 2 : Selesai.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__CancelButtonTitle2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__CancelButtonTitle2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Langkah 1 dari 1 : Eksekusi.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__CancelButtonTitle3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__CancelButtonTitle3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Selesai.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Selesai.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Eksekusi.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Langkah 2 dari 3.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__Title {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Title", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Langkah 2 dari 2.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__Title2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Title2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Langkah 1 dari 1.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__Title3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Title3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Teks.
        /// </summary>
        public static string FormalPropertyConverter__Convert {
            get {
                return ResourceManager.GetString("FormalPropertyConverter__Convert", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to String numerik .
        /// </summary>
        public static string FormalPropertyConverter__Convert2 {
            get {
                return ResourceManager.GetString("FormalPropertyConverter__Convert2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tanggal.
        /// </summary>
        public static string FormalPropertyConverter__Convert3 {
            get {
                return ResourceManager.GetString("FormalPropertyConverter__Convert3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hasil Pencarian GIS.
        /// </summary>
        public static string GISAddressQueryDialog__TextSearchCommand_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__TextSearchCommand_Execute__Inform_caption", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tidak ada lokasi yang ditemukan dengan pencarian &quot;{0}&quot;!.
        /// </summary>
        public static string GISAddressQueryDialog__TextSearchCommand_Execute__Inform_text {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__TextSearchCommand_Execute__Inform_text", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hasil Pencarian GIS.
        /// </summary>
        public static string GISAddressQueryDialog__TextSearchCommand_Execute__Warn_caption {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__TextSearchCommand_Execute__Warn_caption", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Teks pencarian terlalu pendek ({0}). Mohon masukan 5 karakter atau lebih.
        /// </summary>
        public static string GISAddressQueryDialog__TextSearchCommand_Execute__Warn_text {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__TextSearchCommand_Execute__Warn_text", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tambah Snapshot GIS.
        /// </summary>
        public static string GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_caption", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Terjadi kesalahan dalam menyimpan snapshot! Mohon ulangi kembali!.
        /// </summary>
        public static string GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_errorMessage", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Menyimpan Snapshot ke database.
        /// </summary>
        public static string GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tambah Snapshot GIS.
        /// </summary>
        public static string GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to snapshot.
        /// </summary>
        public static string GISDocumentRibbonTemplates__GetSnapshotName__name {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__GetSnapshotName__name", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Pencarian GIS.
        /// </summary>
        public static string GISDocumentRibbonTemplates__GISSearch_Execute__Caption {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__GISSearch_Execute__Caption", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tidak ada metrik.
        /// </summary>
        public static string GISQuotationTooltipControl__SetupEmptyValues__this_TooltipDescription {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__SetupEmptyValues__this_TooltipDescription", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Dibuat  satuan waktu ( {0} / {1} )  {2:dd.MM.yyyy HH:mm}  {3}.
        /// </summary>
        public static string GISQuotationTooltipControl__SetValues__this_CreatedTerm {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__SetValues__this_CreatedTerm", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Kumpulan dokumen {0}.
        /// </summary>
        public static string GlobalDocumentMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("GlobalDocumentMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Dokumen yang tidak termasuk dalam {0}.
        /// </summary>
        public static string GlobalDocumentMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("GlobalDocumentMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Dokumen dari {0}.
        /// </summary>
        public static string GlobalDocumentSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("GlobalDocumentSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Koleksi dokumen memo {0}.
        /// </summary>
        public static string GlobalMemoMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("GlobalMemoMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Dokumen memo yang tidak termasuk {0}.
        /// </summary>
        public static string GlobalMemoMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("GlobalMemoMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Memo dari {0}.
        /// </summary>
        public static string GlobalMemoSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("GlobalMemoSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Kumpulan quotation {0}.
        /// </summary>
        public static string GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation yang tidak termasuk {0}.
        /// </summary>
        public static string GlobalQuotationMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("GlobalQuotationMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation dari {0}.
        /// </summary>
        public static string GlobalQuotationSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("GlobalQuotationSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation terberi pengelompokan.
        /// </summary>
        public static string GroupedHitTypeConverter__TranslateMapping {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Lebih dari satu hasil pencarian ditemukan pada satu quotation.
        /// </summary>
        public static string GroupedHitTypeConverter__TranslateMapping2 {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation dikenakan hasil lebih dari satu kali pada grup manual yang digunakan.
        /// </summary>
        public static string GroupedHitTypeConverter__TranslateMapping3 {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Excel Summary.
        /// </summary>
        public static string GroupedHitTypeConverter__TranslateMapping4 {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping4", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Export rangkuman suatu grup.
        /// </summary>
        public static string GroupExcelReport__Export__this_CurrentWorkSheet {
            get {
                return ResourceManager.GetString("GroupExcelReport__Export__this_CurrentWorkSheet", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Buka grup CO-OCC dalam analisi/eksplorasi.
        /// </summary>
        public static string GroupingOptionConverter__Convert {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tunjukan quotation yang terdapat di dalam dokumen memo atau sebaliknya.
        /// </summary>
        public static string GroupingOptionConverter__Convert10 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert10", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Buka grup analisis/eksplorasi dari filter.
        /// </summary>
        public static string GroupingOptionConverter__Convert2 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Buka grup filter sehingga yang bersangkutan muncul pada menu filter pencarian.
        /// </summary>
        public static string GroupingOptionConverter__Convert3 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Klik pertama menyimpan ke clipboard dan kedua ekspor ke excel.
        /// </summary>
        public static string GroupingOptionConverter__Convert4 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert4", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hapus grup dari proyek.
        /// </summary>
        public static string GroupingOptionConverter__Convert5 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert5", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tunjukan letak quotation di dalam dokumen atau sebaliknya sesuai grup yang dimasukkan.
        /// </summary>
        public static string GroupingOptionConverter__Convert6 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert6", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Ekspor rangkuman hasil dan metode.
        /// </summary>
        public static string GroupingOptionConverter__Convert7 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert7", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Ekstraksi lokasi kode sesuai grup dalam koleksi. Bisa juga digunakan untuk membuat hyperlinks di microsoft excel.
        /// </summary>
        public static string GroupingOptionConverter__Convert8 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert8", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Ubah dalam filter yang akan digunakan sebelum melakukan analisis.
        /// </summary>
        public static string GroupingOptionConverter__Convert9 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert9", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Excel Summary Report.
        /// </summary>
        public static string GroupManager__ExcelExport__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("GroupManager__ExcelExport__Execute_savingChangesText", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Save Excel Summary Report.
        /// </summary>
        public static string GroupManager__ExcelExport__Execute_undoTitle {
            get {
                return ResourceManager.GetString("GroupManager__ExcelExport__Execute_undoTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Komentar.
        /// </summary>
        public static string GroupManager__GetCommentDefinition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("GroupManager__GetCommentDefinition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Kode.
        /// </summary>
        public static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Metode.
        /// </summary>
        public static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hasil.
        /// </summary>
        public static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Benang merah.
        /// </summary>
        public static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Informasi sebuah grup.
        /// </summary>
        public static string GroupManager__InformationCommand_Execute {
            get {
                return ResourceManager.GetString("GroupManager__InformationCommand_Execute", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Informasi grup.
        /// </summary>
        public static string GroupManager__InformationCommand_Execute2 {
            get {
                return ResourceManager.GetString("GroupManager__InformationCommand_Execute2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tidak dapat menghapus grup.
        /// </summary>
        public static string GroupManager__ReportNotDeletedGroups__title {
            get {
                return ResourceManager.GetString("GroupManager__ReportNotDeletedGroups__title", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Menghilangkan?.
        /// </summary>
        public static string GroupManager__ReportNotDeletedGroups__title2 {
            get {
                return ResourceManager.GetString("GroupManager__ReportNotDeletedGroups__title2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Masukkan grup sebagai filter global.
        /// </summary>
        public static string GroupManager__UseAsGlobalFilterCommand_Execute {
            get {
                return ResourceManager.GetString("GroupManager__UseAsGlobalFilterCommand_Execute", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Filter Global.
        /// </summary>
        public static string GroupManager__UseAsGlobalFilterCommand_Execute2 {
            get {
                return ResourceManager.GetString("GroupManager__UseAsGlobalFilterCommand_Execute2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} {1} {2}.
        /// </summary>
        public static string HeaderInformation__ToString {
            get {
                return ResourceManager.GetString("HeaderInformation__ToString", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Insiden sebagai quotation.
        /// </summary>
        public static string HeaderViewModel__this_EntityTypeDescription {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Insiden sebagai kode.
        /// </summary>
        public static string HeaderViewModel__this_EntityTypeDescription2 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Insiden sebagai proses.
        /// </summary>
        public static string HeaderViewModel__this_EntityTypeDescription3 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Insiden sebagai status.
        /// </summary>
        public static string HeaderViewModel__this_EntityTypeDescription4 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription4", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Insiden sebagai dimensi.
        /// </summary>
        public static string HeaderViewModel__this_EntityTypeDescription5 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription5", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Insiden sebagai kategori.
        /// </summary>
        public static string HeaderViewModel__this_EntityTypeDescription6 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription6", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Insiden sebagai tipe.
        /// </summary>
        public static string HeaderViewModel__this_EntityTypeDescription7 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription7", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tidak punya kode.
        /// </summary>
        public static string HeaderViewModel__this_QuotationLinkName {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_QuotationLinkName", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tunjukan kode.
        /// </summary>
        public static string HeaderViewModel__this_QuotationLinkName2 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_QuotationLinkName2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to File harus berada di luar dalam folder hunt management atau di direktori atbak (bagian homepath).
        /// </summary>
        public static string Helper__AddDocuments {
            get {
                return ResourceManager.GetString("Helper__AddDocuments", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tambahkan dokumen.
        /// </summary>
        public static string Helper__AddDocuments2 {
            get {
                return ResourceManager.GetString("Helper__AddDocuments2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tambah dokumen pdf.
        /// </summary>
        public static string Helper__AddDocuments3 {
            get {
                return ResourceManager.GetString("Helper__AddDocuments3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tidak menemukan file pdf dari ekspor Indone Atlas.
        /// </summary>
        public static string Helper__AddDocuments4 {
            get {
                return ResourceManager.GetString("Helper__AddDocuments4", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tambahkan folder.
        /// </summary>
        public static string Helper__AddFolder__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("Helper__AddFolder__parameters__DialogTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Semua.
        /// </summary>
        public static string Helper__CreateFilterTerm__nameForAll {
            get {
                return ResourceManager.GetString("Helper__CreateFilterTerm__nameForAll", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tambah dokumen.
        /// </summary>
        public static string Helper__GetAddFilesDialogTitle {
            get {
                return ResourceManager.GetString("Helper__GetAddFilesDialogTitle", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tambah dokumen pdf.
        /// </summary>
        public static string Helper__GetAddFilesDialogTitle2 {
            get {
                return ResourceManager.GetString("Helper__GetAddFilesDialogTitle2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} &gt; {1}.
        /// </summary>
        public static string Helper__GetFilter {
            get {
                return ResourceManager.GetString("Helper__GetFilter", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to _commonentry_.
        /// </summary>
        public static string Helper__GetFilter__nameForCommonEntry {
            get {
                return ResourceManager.GetString("Helper__GetFilter__nameForCommonEntry", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} &gt; &lt;kunci umumnya kosong&gt;.
        /// </summary>
        public static string Helper__GetFilter2 {
            get {
                return ResourceManager.GetString("Helper__GetFilter2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hasil Pencarian.
        /// </summary>
        public static string Helper__ReportResults {
            get {
                return ResourceManager.GetString("Helper__ReportResults", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hasil Pencarian.
        /// </summary>
        public static string Helper__ReportResults2 {
            get {
                return ResourceManager.GetString("Helper__ReportResults2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Informasi terjadinya.
        /// </summary>
        public static string Helper__ReportResults3 {
            get {
                return ResourceManager.GetString("Helper__ReportResults3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to &lt;tidak diketahui&gt;.
        /// </summary>
        public static string Hit__GetEntityName__sourceTerm {
            get {
                return ResourceManager.GetString("Hit__GetEntityName__sourceTerm", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to &lt;tidak diketahui&gt;.
        /// </summary>
        public static string Hit__GetEntityName__targetTerm {
            get {
                return ResourceManager.GetString("Hit__GetEntityName__targetTerm", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to &apos;{0}&apos; &lt;-&gt; &apos;{1}&apos;.
        /// </summary>
        public static string Hit__GetEntityName__this_EntityName4 {
            get {
                return ResourceManager.GetString("Hit__GetEntityName__this_EntityName4", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Teks bergrup.
        /// </summary>
        public static string HitlistControl__ContentTermProperty {
            get {
                return ResourceManager.GetString("HitlistControl__ContentTermProperty", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tampilkan teks dari kode terpilih.
        /// </summary>
        public static string HitlistControl__TextSearch_Execute {
            get {
                return ResourceManager.GetString("HitlistControl__TextSearch_Execute", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Tambah quotation kode terpilih.
        /// </summary>
        public static string HitlistControl__TextSearch_Execute2 {
            get {
                return ResourceManager.GetString("HitlistControl__TextSearch_Execute2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation terpilih.
        /// </summary>
        public static string HitlistControl__this_ContentTerm {
            get {
                return ResourceManager.GetString("HitlistControl__this_ContentTerm", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation.
        /// </summary>
        public static string HitlistControl__this_ContentTerm2 {
            get {
                return ResourceManager.GetString("HitlistControl__this_ContentTerm2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hasil lebih dari satu kali terdapat dalam quotation.
        /// </summary>
        public static string HitTypeConverter__Convert {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation hasil pengelompokan.
        /// </summary>
        public static string HitTypeConverter__Convert__type {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Teks percabangan.
        /// </summary>
        public static string HitTypeConverter__Convert__type10 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type10", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation ditemukan pada dokumen.
        /// </summary>
        public static string HitTypeConverter__Convert__type11 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type11", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation ditemukan pada koleksi memo.
        /// </summary>
        public static string HitTypeConverter__Convert__type12 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type12", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Penyatuan memo sementara.
        /// </summary>
        public static string HitTypeConverter__Convert__type13 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type13", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation merupakan teks.
        /// </summary>
        public static string HitTypeConverter__Convert__type14 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type14", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hasil diketahui terdapat dalam grup khusus.
        /// </summary>
        public static string HitTypeConverter__Convert__type2 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hasil diketahui terdapat dalam grup fokus khusus.
        /// </summary>
        public static string HitTypeConverter__Convert__type3 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type3", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation terdapat dalam hasil pencarian.
        /// </summary>
        public static string HitTypeConverter__Convert__type4 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type4", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation terdapat dalam histori analisis.
        /// </summary>
        public static string HitTypeConverter__Convert__type5 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type5", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hasil semu filter terdapat dalam quotation.
        /// </summary>
        public static string HitTypeConverter__Convert__type6 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type6", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Hasil Semi Filter.
        /// </summary>
        public static string HitTypeConverter__Convert__type7 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type7", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation dari pencarian hasil bertypekan semi filter.
        /// </summary>
        public static string HitTypeConverter__Convert__type8 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type8", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Quotation hasil dari pencarian &amp;quot.
        /// </summary>
        public static string HitTypeConverter__Convert__type9 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type9", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Ikhtisar konsistensi (Cohen kappa).
        /// </summary>
        public static string HolstiCalculation__SetTexts__metric_CoefficientShortText {
            get {
                return ResourceManager.GetString("HolstiCalculation__SetTexts__metric_CoefficientShortText", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to tinggi.
        /// </summary>
        public static string HolstiCalculation_Calculation__Complete__this_SemanticDomain_CoefficientText {
            get {
                return ResourceManager.GetString("HolstiCalculation_Calculation__Complete__this_SemanticDomain_CoefficientText", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to ICR-Pengkodean.
        /// </summary>
        public static string ICRCoddingsPrinter__PrintResult {
            get {
                return ResourceManager.GetString("ICRCoddingsPrinter__PrintResult", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to ICR-Kode.
        /// </summary>
        public static string ICRCodePrinter__PrintResult {
            get {
                return ResourceManager.GetString("ICRCodePrinter__PrintResult", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to ICR-Domain.
        /// </summary>
        public static string ICRDomainPrinter__PrintResult {
            get {
                return ResourceManager.GetString("ICRDomainPrinter__PrintResult", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {0} (n = {1}, t = 75%).
        /// </summary>
        public static string IcrModeToTextualValueConverter__Convert__values {
            get {
                return ResourceManager.GetString("IcrModeToTextualValueConverter__Convert__values", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {9} {10} {11} {12} {13} {14} {15} {16}.
        /// </summary>
        public static string IcrModeToTextualValueConverter__Convert__values2 {
            get {
                return ResourceManager.GetString("IcrModeToTextualValueConverter__Convert__values2", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Lanjutan next update: ({0} low, {1} medium, {2} high, {3} overall).
        /// </summary>
        public static string ICRPrinter__AddGridToPage__control_ContinuationText_Text {
            get {
                return ResourceManager.GetString("ICRPrinter__AddGridToPage__control_ContinuationText_Text", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to (Lanjutan next update).
        /// </summary>
        public static string ICRPrinter__AddHeaderData__label__ctor_LabelControl {
            get {
                return ResourceManager.GetString("ICRPrinter__AddHeaderData__label__ctor_LabelControl", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to (Lanjutan next update).
        /// </summary>
        public static string ICRPrinter__AddSemanticDomains__label__ctor_LabelControl {
            get {
                return ResourceManager.GetString("ICRPrinter__AddSemanticDomains__label__ctor_LabelControl", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to {3}-Kesesuaian dalam taksiran tunggal diukur dengan indeks reliabilitas Krippendorffs-alpha {1}u dengan interval kepercayaan 95% {2}.
        ///
        ////{0}.
        /// </summary>
        public static string ICRPrinter__CreateAgreementMetricGrid {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid", resourceCulture);
            }
        }
    }
}
