/*
 * Configures the form's menus, status strip, main panel and filtering controls by applying
 * localized resources, nesting drop-down items and attaching event handlers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;  
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Policy;
using System.Windows.Forms;
using System.Windows.Interop;
namespace IWatermarkPro
{  
    public partial class frmIWaterMarkPro : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every statement dereferences control fields, so they must already be constructed before
        /// this runs.
        /// </summary>
        void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIWaterMarkPro));

            resources.ApplyResources(this.toolStripMenuItemSelLtoR, "toolStripMenuItemSelLtoR");
            this.toolStripMenuItemSelLtoR.Click += new System.EventHandler(this.toolStripMenuItemSelLtoR_Click);
            // 
            // toolStripMenuItemSelRtoL
            // 
            this.toolStripMenuItemSelRtoL.Name = "toolStripMenuItemSelRtoL";
            resources.ApplyResources(this.toolStripMenuItemSelRtoL, "toolStripMenuItemSelRtoL");
            this.toolStripMenuItemSelRtoL.Click += new System.EventHandler(this.toolStripMenuItemSelRtoL_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // toolStripMenuItemTextShowRuler
            // 
            this.toolStripMenuItemTextShowRuler.Name = "toolStripMenuItemTextShowRuler";
            resources.ApplyResources(this.toolStripMenuItemTextShowRuler, "toolStripMenuItemTextShowRuler");
            // 
            // toolStripMenuItemTextCopyRuler
            // 
            this.toolStripMenuItemTextCopyRuler.Name = "toolStripMenuItemTextCopyRuler";
            resources.ApplyResources(this.toolStripMenuItemTextCopyRuler, "toolStripMenuItemTextCopyRuler");
            // 
            // toolStripMenuItemTextPasteRuler
            // 
            this.toolStripMenuItemTextPasteRuler.Name = "toolStripMenuItemTextPasteRuler";
            resources.ApplyResources(this.toolStripMenuItemTextPasteRuler, "toolStripMenuItemTextPasteRuler");
            // 
            // toolStripMenuItemTansform
            // 
            this.toolStripMenuItemTansform.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUcase,
            this.toolStripMenuItemLCase,
            this.toolStripMenuItemCapitalize});
            this.toolStripMenuItemTansform.Name = "toolStripMenuItemTansform";
            resources.ApplyResources(this.toolStripMenuItemTansform, "toolStripMenuItemTansform");
            // 
            // toolStripMenuItemUcase
            // 
            this.toolStripMenuItemUcase.Name = "toolStripMenuItemUcase";
            resources.ApplyResources(this.toolStripMenuItemUcase, "toolStripMenuItemUcase");
            this.toolStripMenuItemUcase.Click += new System.EventHandler(this.toolStripMenuItemUcase_Click);
            // 
            // toolStripMenuItemLCase
            // 
            this.toolStripMenuItemLCase.Name = "toolStripMenuItemLCase";
            resources.ApplyResources(this.toolStripMenuItemLCase, "toolStripMenuItemLCase");
            this.toolStripMenuItemLCase.Click += new System.EventHandler(this.toolStripMenuItemLCase_Click);
            // 
            // toolStripMenuItemCapitalize
            // 
            this.toolStripMenuItemCapitalize.Name = "toolStripMenuItemCapitalize";
            resources.ApplyResources(this.toolStripMenuItemCapitalize, "toolStripMenuItemCapitalize");
            this.toolStripMenuItemCapitalize.Click += new System.EventHandler(this.toolStripMenuItemCapitalize_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // toolStripMenuItemSpellnGram
            // 
            this.toolStripMenuItemSpellnGram.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShowSpellGram,
            this.toolStripMenuItemCheckDocument,
            this.toolStripSeparator14,
            this.toolStripMenuItemSpellCheckTyping,
            this.toolStripMenuItemGramwithSpell,
            this.toolStripMenuItemSpellAutoCorrect});
            this.toolStripMenuItemSpellnGram.Name = "toolStripMenuItemSpellnGram";
            resources.ApplyResources(this.toolStripMenuItemSpellnGram, "toolStripMenuItemSpellnGram");
            // 
            // toolStripMenuItemShowSpellGram
            // 
            this.toolStripMenuItemShowSpellGram.Name = "toolStripMenuItemShowSpellGram";
            resources.ApplyResources(this.toolStripMenuItemShowSpellGram, "toolStripMenuItemShowSpellGram");
            // 
            // toolStripMenuItemCheckDocument
            // 
            this.toolStripMenuItemCheckDocument.Name = "toolStripMenuItemCheckDocument";
            resources.ApplyResources(this.toolStripMenuItemCheckDocument, "toolStripMenuItemCheckDocument");
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // toolStripMenuItemSpellCheckTyping
            // 
            this.toolStripMenuItemSpellCheckTyping.Name = "toolStripMenuItemSpellCheckTyping";
            resources.ApplyResources(this.toolStripMenuItemSpellCheckTyping, "toolStripMenuItemSpellCheckTyping");
            // 
            // toolStripMenuItemGramwithSpell
            // 
            this.toolStripMenuItemGramwithSpell.Name = "toolStripMenuItemGramwithSpell";
            resources.ApplyResources(this.toolStripMenuItemGramwithSpell, "toolStripMenuItemGramwithSpell");
            // 
            // toolStripMenuItemSpellAutoCorrect
            // 
            this.toolStripMenuItemSpellAutoCorrect.Name = "toolStripMenuItemSpellAutoCorrect";
            resources.ApplyResources(this.toolStripMenuItemSpellAutoCorrect, "toolStripMenuItemSpellAutoCorrect");
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // toolStripMenuItemDictation
            // 
            this.toolStripMenuItemDictation.Name = "toolStripMenuItemDictation";
            resources.ApplyResources(this.toolStripMenuItemDictation, "toolStripMenuItemDictation");
            // 
            // toolStripMenuItemSpecailChararters
            // 
            this.toolStripMenuItemSpecailChararters.Name = "toolStripMenuItemSpecailChararters";
            resources.ApplyResources(this.toolStripMenuItemSpecailChararters, "toolStripMenuItemSpecailChararters");
            this.toolStripMenuItemSpecailChararters.Click += new System.EventHandler(this.toolStripMenuItemSpecailChararters_Click);
            // 
            // viewToolStripMenuItem1
            // 
            this.viewToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSettings,
            this.toolStripSeparator15,
            this.toolStripMenuItemNextInputPhoto,
            this.toolStripMenuItemPrevInputPhoto,
            this.toolStripSeparator16,
            this.toolStripMenuItemShowObjectHandles,
            this.toolStripMenuItemSelectAllwatermarks,
            this.toolStripMenuItemNextWatermarkObj,
            this.toolStripMenuItemPrevWatermarkObj});
            this.viewToolStripMenuItem1.Name = "viewToolStripMenuItem1";
            resources.ApplyResources(this.viewToolStripMenuItem1, "viewToolStripMenuItem1");
            this.viewToolStripMenuItem1.DropDownOpening += new System.EventHandler(this.viewToolStripMenuItem1_DropDownOpening);
            this.viewToolStripMenuItem1.Click += new System.EventHandler(this.viewToolStripMenuItem1_Click);
            // 
            // toolStripMenuItemSettings
            // 
            this.toolStripMenuItemSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMain,
            this.toolStripMenuItemFiltering,
            this.toolStripMenuItemResizing,
            this.toolStripMenuItemRenaming,
            this.toolStripMenuItemThumbs,
            this.toolStripMenuItemIPTCEXIF,
            this.toolStripMenuItemAdvanced});
            this.toolStripMenuItemSettings.Name = "toolStripMenuItemSettings";
            resources.ApplyResources(this.toolStripMenuItemSettings, "toolStripMenuItemSettings");
            // 
            // toolStripMenuItemMain
            // 
            this.toolStripMenuItemMain.AutoToolTip = true;
            this.toolStripMenuItemMain.CheckOnClick = true;
            this.toolStripMenuItemMain.Name = "toolStripMenuItemMain";
            resources.ApplyResources(this.toolStripMenuItemMain, "toolStripMenuItemMain");
            this.toolStripMenuItemMain.Click += new System.EventHandler(this.mainPanelToolStripMenuItem_Click);
            // 
            // toolStripMenuItemFiltering
            // 
            this.toolStripMenuItemFiltering.AutoToolTip = true;
            this.toolStripMenuItemFiltering.CheckOnClick = true;
            this.toolStripMenuItemFiltering.Name = "toolStripMenuItemFiltering";
            resources.ApplyResources(this.toolStripMenuItemFiltering, "toolStripMenuItemFiltering");
            this.toolStripMenuItemFiltering.Click += new System.EventHandler(this.filteringToolStripMenuItem_Click);
            // 
            // toolStripMenuItemResizing
            // 
            this.toolStripMenuItemResizing.AutoToolTip = true;
            this.toolStripMenuItemResizing.CheckOnClick = true;
            this.toolStripMenuItemResizing.Name = "toolStripMenuItemResizing";
            resources.ApplyResources(this.toolStripMenuItemResizing, "toolStripMenuItemResizing");
            this.toolStripMenuItemResizing.Click += new System.EventHandler(this.resizingToolStripMenuItem_Click);
            // 
            // toolStripMenuItemRenaming
            // 
            this.toolStripMenuItemRenaming.AutoToolTip = true;
            this.toolStripMenuItemRenaming.CheckOnClick = true;
            this.toolStripMenuItemRenaming.Name = "toolStripMenuItemRenaming";
            resources.ApplyResources(this.toolStripMenuItemRenaming, "toolStripMenuItemRenaming");
            this.toolStripMenuItemRenaming.Click += new System.EventHandler(this.renamingToolStripMenuItem_Click);
            // 
            // toolStripMenuItemThumbs
            // 
            this.toolStripMenuItemThumbs.AutoToolTip = true;
            this.toolStripMenuItemThumbs.CheckOnClick = true;
            this.toolStripMenuItemThumbs.Name = "toolStripMenuItemThumbs";
            resources.ApplyResources(this.toolStripMenuItemThumbs, "toolStripMenuItemThumbs");
            this.toolStripMenuItemThumbs.Click += new System.EventHandler(this.thumbnailsToolStripMenuItem_Click);
            // 
            // toolStripMenuItemIPTCEXIF
            // 
            this.toolStripMenuItemIPTCEXIF.AutoToolTip = true;
            this.toolStripMenuItemIPTCEXIF.CheckOnClick = true;
            this.toolStripMenuItemIPTCEXIF.Name = "toolStripMenuItemIPTCEXIF";
            resources.ApplyResources(this.toolStripMenuItemIPTCEXIF, "toolStripMenuItemIPTCEXIF");
            this.toolStripMenuItemIPTCEXIF.Click += new System.EventHandler(this.metadataEXIFIPTCToolStripMenuItem_Click);
            // 
            // toolStripMenuItemAdvanced
            // 
            this.toolStripMenuItemAdvanced.AutoToolTip = true;
            this.toolStripMenuItemAdvanced.CheckOnClick = true;
            this.toolStripMenuItemAdvanced.Name = "toolStripMenuItemAdvanced";
            resources.ApplyResources(this.toolStripMenuItemAdvanced, "toolStripMenuItemAdvanced");
            this.toolStripMenuItemAdvanced.Click += new System.EventHandler(this.advancedToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // toolStripMenuItemNextInputPhoto
            // 
            this.toolStripMenuItemNextInputPhoto.Name = "toolStripMenuItemNextInputPhoto";
            resources.ApplyResources(this.toolStripMenuItemNextInputPhoto, "toolStripMenuItemNextInputPhoto");
            this.toolStripMenuItemNextInputPhoto.Click += new System.EventHandler(this.pictureBoxNext_Click);
            // 
            // toolStripMenuItemPrevInputPhoto
            // 
            this.toolStripMenuItemPrevInputPhoto.Name = "toolStripMenuItemPrevInputPhoto";
            resources.ApplyResources(this.toolStripMenuItemPrevInputPhoto, "toolStripMenuItemPrevInputPhoto");
            this.toolStripMenuItemPrevInputPhoto.Click += new System.EventHandler(this.pictureBoxPrevious_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // toolStripMenuItemShowObjectHandles
            // 
            this.toolStripMenuItemShowObjectHandles.Name = "toolStripMenuItemShowObjectHandles";
            resources.ApplyResources(this.toolStripMenuItemShowObjectHandles, "toolStripMenuItemShowObjectHandles");
            this.toolStripMenuItemShowObjectHandles.Click += new System.EventHandler(this.toolStripMenuItemShowObjectHandles_Click);
            // 
            // toolStripMenuItemSelectAllwatermarks
            // 
            this.toolStripMenuItemSelectAllwatermarks.Name = "toolStripMenuItemSelectAllwatermarks";
            resources.ApplyResources(this.toolStripMenuItemSelectAllwatermarks, "toolStripMenuItemSelectAllwatermarks");
            this.toolStripMenuItemSelectAllwatermarks.Click += new System.EventHandler(this.toolStripMenuItemSelectAllwatermarks_Click);
            // 
            // toolStripMenuItemNextWatermarkObj
            // 
            this.toolStripMenuItemNextWatermarkObj.Name = "toolStripMenuItemNextWatermarkObj";
            resources.ApplyResources(this.toolStripMenuItemNextWatermarkObj, "toolStripMenuItemNextWatermarkObj");
            this.toolStripMenuItemNextWatermarkObj.Click += new System.EventHandler(this.toolStripMenuItemNextWatermarkObj_Click);
            // 
            // toolStripMenuItemPrevWatermarkObj
            // 
            this.toolStripMenuItemPrevWatermarkObj.Name = "toolStripMenuItemPrevWatermarkObj";
            resources.ApplyResources(this.toolStripMenuItemPrevWatermarkObj, "toolStripMenuItemPrevWatermarkObj");
            this.toolStripMenuItemPrevWatermarkObj.Click += new System.EventHandler(this.toolStripMenuItemPrevWatermarkObj_Click);
            // 
            // layoutToolStripMenuItem
            // 
            this.layoutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alignmentToolStripMenuItem,
            this.toolStripMenuItemBTFront,
            this.toolStripMenuItemBForward,
            this.toolStripMenuItemSendBackwards,
            this.toolStripMenuItemSendToBack});
            this.layoutToolStripMenuItem.Name = "layoutToolStripMenuItem";
            resources.ApplyResources(this.layoutToolStripMenuItem, "layoutToolStripMenuItem");
            this.layoutToolStripMenuItem.Click += new System.EventHandler(this.layoutToolStripMenuItem_Click);
            // 
            // alignmentToolStripMenuItem
            // 
            this.alignmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemALEdges,
            this.toolStripMenuItemAREdges,
            this.toolStripMenuItemATEdges,
            this.toolStripMenuItemABEdges,
            this.toolStripSeparator17,
            this.toolStripMenuItemHCenters,
            this.toolStripMenuItemVCenters});
            this.alignmentToolStripMenuItem.Name = "alignmentToolStripMenuItem";
            resources.ApplyResources(this.alignmentToolStripMenuItem, "alignmentToolStripMenuItem");
            // 
            // toolStripMenuItemALEdges
            // 
            this.toolStripMenuItemALEdges.Name = "toolStripMenuItemALEdges";
            resources.ApplyResources(this.toolStripMenuItemALEdges, "toolStripMenuItemALEdges");
            this.toolStripMenuItemALEdges.Click += new System.EventHandler(this.toolStripMenuItemALEdges_Click);
            // 
            // toolStripMenuItemAREdges
            // 
            this.toolStripMenuItemAREdges.Name = "toolStripMenuItemAREdges";
            resources.ApplyResources(this.toolStripMenuItemAREdges, "toolStripMenuItemAREdges");
            this.toolStripMenuItemAREdges.Click += new System.EventHandler(this.toolStripMenuItemAREdges_Click);
            // 
            // toolStripMenuItemATEdges
            // 
            this.toolStripMenuItemATEdges.Name = "toolStripMenuItemATEdges";
            resources.ApplyResources(this.toolStripMenuItemATEdges, "toolStripMenuItemATEdges");
            this.toolStripMenuItemATEdges.Click += new System.EventHandler(this.toolStripMenuItemATEdges_Click);
            // 
            // toolStripMenuItemABEdges
            // 
            this.toolStripMenuItemABEdges.Name = "toolStripMenuItemABEdges";
            resources.ApplyResources(this.toolStripMenuItemABEdges, "toolStripMenuItemABEdges");
            this.toolStripMenuItemABEdges.Click += new System.EventHandler(this.toolStripMenuItemABEdges_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // toolStripMenuItemHCenters
            // 
            this.toolStripMenuItemHCenters.Name = "toolStripMenuItemHCenters";
            resources.ApplyResources(this.toolStripMenuItemHCenters, "toolStripMenuItemHCenters");
            this.toolStripMenuItemHCenters.Click += new System.EventHandler(this.toolStripMenuItemHCenters_Click);
            // 
            // toolStripMenuItemVCenters
            // 
            this.toolStripMenuItemVCenters.Name = "toolStripMenuItemVCenters";
            resources.ApplyResources(this.toolStripMenuItemVCenters, "toolStripMenuItemVCenters");
            this.toolStripMenuItemVCenters.Click += new System.EventHandler(this.toolStripMenuItemVCenters_Click);
            // 
            // toolStripMenuItemBTFront
            // 
            this.toolStripMenuItemBTFront.Name = "toolStripMenuItemBTFront";
            resources.ApplyResources(this.toolStripMenuItemBTFront, "toolStripMenuItemBTFront");
            this.toolStripMenuItemBTFront.Click += new System.EventHandler(this.toolStripMenuItemBTFront_Click);
            // 
            // toolStripMenuItemBForward
            // 
            this.toolStripMenuItemBForward.Name = "toolStripMenuItemBForward";
            resources.ApplyResources(this.toolStripMenuItemBForward, "toolStripMenuItemBForward");
            this.toolStripMenuItemBForward.Click += new System.EventHandler(this.toolStripMenuItemBForward_Click);
            // 
            // toolStripMenuItemSendBackwards
            // 
            this.toolStripMenuItemSendBackwards.Name = "toolStripMenuItemSendBackwards";
            resources.ApplyResources(this.toolStripMenuItemSendBackwards, "toolStripMenuItemSendBackwards");
            this.toolStripMenuItemSendBackwards.Click += new System.EventHandler(this.toolStripMenuItemSendBackwards_Click);
            // 
            // toolStripMenuItemSendToBack
            // 
            this.toolStripMenuItemSendToBack.Name = "toolStripMenuItemSendToBack";
            resources.ApplyResources(this.toolStripMenuItemSendToBack, "toolStripMenuItemSendToBack");
            this.toolStripMenuItemSendToBack.Click += new System.EventHandler(this.toolStripMenuItemSendToBack_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemMinimize,
            this.toolStripMenuItemMinAll,
            this.toolStripMenuItemAutoOpenProgress,
            this.toolStripMenuItemPhotoInfo,
            this.toolStripMenuItemPreview,
            this.toolStripSeparator18,
            this.toolStripMenuItemBAToFront,
            this.toolStripSeparator19,
            this.toolStripMenuItemWatarmarkProMain});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            resources.ApplyResources(this.windowToolStripMenuItem, "windowToolStripMenuItem");
            this.windowToolStripMenuItem.Click += new System.EventHandler(this.windowToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemMinimize
            // 
            this.ToolStripMenuItemMinimize.Name = "ToolStripMenuItemMinimize";
            resources.ApplyResources(this.ToolStripMenuItemMinimize, "ToolStripMenuItemMinimize");
            this.ToolStripMenuItemMinimize.Click += new System.EventHandler(this.ToolStripMenuItemMinimize_Click);
            // 
            // toolStripMenuItemMinAll
            // 
            this.toolStripMenuItemMinAll.Name = "toolStripMenuItemMinAll";
            resources.ApplyResources(this.toolStripMenuItemMinAll, "toolStripMenuItemMinAll");
            this.toolStripMenuItemMinAll.Click += new System.EventHandler(this.toolStripMenuItemMinAll_Click);
            // 
            // toolStripMenuItemAutoOpenProgress
            // 
            this.toolStripMenuItemAutoOpenProgress.Name = "toolStripMenuItemAutoOpenProgress";
            resources.ApplyResources(this.toolStripMenuItemAutoOpenProgress, "toolStripMenuItemAutoOpenProgress");
            this.toolStripMenuItemAutoOpenProgress.Click += new System.EventHandler(this.toolStripMenuItemAutoOpenProgress_Click);
            // 
            // toolStripMenuItemPhotoInfo
            // 
            this.toolStripMenuItemPhotoInfo.Name = "toolStripMenuItemPhotoInfo";
            resources.ApplyResources(this.toolStripMenuItemPhotoInfo, "toolStripMenuItemPhotoInfo");
            this.toolStripMenuItemPhotoInfo.Click += new System.EventHandler(this.toolStripMenuItemPhotoInfo_Click);
            // 
            // toolStripMenuItemPreview
            // 
            this.toolStripMenuItemPreview.Name = "toolStripMenuItemPreview";
            resources.ApplyResources(this.toolStripMenuItemPreview, "toolStripMenuItemPreview");
            this.toolStripMenuItemPreview.Click += new System.EventHandler(this.toolStripMenuItemPreview_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // toolStripMenuItemBAToFront
            // 
            this.toolStripMenuItemBAToFront.Name = "toolStripMenuItemBAToFront";
            resources.ApplyResources(this.toolStripMenuItemBAToFront, "toolStripMenuItemBAToFront");
            this.toolStripMenuItemBAToFront.Click += new System.EventHandler(this.toolStripMenuItemBAToFront_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // toolStripMenuItemWatarmarkProMain
            // 
            this.toolStripMenuItemWatarmarkProMain.Checked = true;
            this.toolStripMenuItemWatarmarkProMain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemWatarmarkProMain.Name = "toolStripMenuItemWatarmarkProMain";
            resources.ApplyResources(this.toolStripMenuItemWatarmarkProMain, "toolStripMenuItemWatarmarkProMain");
            this.toolStripMenuItemWatarmarkProMain.Click += new System.EventHandler(this.toolStripMenuItemWatarmarkProMain_Click);
            // 
            // scriptsToolStripMenuItem
            // 
            this.scriptsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemopenScriptEditor,
            this.ToolStripMenuItemsavePreferencesAsScript,
            this.toolStripSeparator20});
            this.scriptsToolStripMenuItem.Name = "scriptsToolStripMenuItem";
            resources.ApplyResources(this.scriptsToolStripMenuItem, "scriptsToolStripMenuItem");
            this.scriptsToolStripMenuItem.Click += new System.EventHandler(this.scriptsToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemopenScriptEditor
            // 
            this.ToolStripMenuItemopenScriptEditor.Name = "ToolStripMenuItemopenScriptEditor";
            resources.ApplyResources(this.ToolStripMenuItemopenScriptEditor, "ToolStripMenuItemopenScriptEditor");
            // 
            // ToolStripMenuItemsavePreferencesAsScript
            // 
            this.ToolStripMenuItemsavePreferencesAsScript.Name = "ToolStripMenuItemsavePreferencesAsScript";
            resources.ApplyResources(this.ToolStripMenuItemsavePreferencesAsScript, "ToolStripMenuItemsavePreferencesAsScript");
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpContentsToolStripMenuItem,
            this.toolStripMenuItem7,
            this.purchaseToolStripMenuItem,
            this.enterRegistrationDetailsToolStripMenuItem,
            this.toolStripMenuItem8,
            this.retreiveSerialNumberToolStripMenuItem,
            this.iWatermarkWebPageToolStripMenuItem,
            this.toolStripMenuItem9,
            this.aboutIWatermarkToolStripMenuItem,
            this.sendFeedbackToolStripMenuItem,
            this.toolStripMenuItem10,
            this.downloadIWatermarkForToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.reportResolutionIssueToolStripMenuItem});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
            // 
            // helpContentsToolStripMenuItem
            // 
            this.helpContentsToolStripMenuItem.Name = "helpContentsToolStripMenuItem";
            resources.ApplyResources(this.helpContentsToolStripMenuItem, "helpContentsToolStripMenuItem");
            this.helpContentsToolStripMenuItem.Click += new System.EventHandler(this.helpContentsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // purchaseToolStripMenuItem
            // 
            this.purchaseToolStripMenuItem.Name = "purchaseToolStripMenuItem";
            resources.ApplyResources(this.purchaseToolStripMenuItem, "purchaseToolStripMenuItem");
            this.purchaseToolStripMenuItem.Click += new System.EventHandler(this.purchaseToolStripMenuItem_Click);
            // 
            // enterRegistrationDetailsToolStripMenuItem
            // 
            this.enterRegistrationDetailsToolStripMenuItem.Name = "enterRegistrationDetailsToolStripMenuItem";
            resources.ApplyResources(this.enterRegistrationDetailsToolStripMenuItem, "enterRegistrationDetailsToolStripMenuItem");
            this.enterRegistrationDetailsToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            // 
            // retreiveSerialNumberToolStripMenuItem
            // 
            this.retreiveSerialNumberToolStripMenuItem.Name = "retreiveSerialNumberToolStripMenuItem";
            resources.ApplyResources(this.retreiveSerialNumberToolStripMenuItem, "retreiveSerialNumberToolStripMenuItem");
            this.retreiveSerialNumberToolStripMenuItem.Click += new System.EventHandler(this.retreiveSerialNumberToolStripMenuItem_Click);
            // 
            // iWatermarkWebPageToolStripMenuItem
            // 
            this.iWatermarkWebPageToolStripMenuItem.Name = "iWatermarkWebPageToolStripMenuItem";
            resources.ApplyResources(this.iWatermarkWebPageToolStripMenuItem, "iWatermarkWebPageToolStripMenuItem");
            this.iWatermarkWebPageToolStripMenuItem.Click += new System.EventHandler(this.iWatermarkWebPageToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            // 
            // aboutIWatermarkToolStripMenuItem
            // 
            this.aboutIWatermarkToolStripMenuItem.Name = "aboutIWatermarkToolStripMenuItem";
            resources.ApplyResources(this.aboutIWatermarkToolStripMenuItem, "aboutIWatermarkToolStripMenuItem");
            this.aboutIWatermarkToolStripMenuItem.Click += new System.EventHandler(this.aboutIWatermarkToolStripMenuItem_Click);
            // 
            // sendFeedbackToolStripMenuItem
            // 
            this.sendFeedbackToolStripMenuItem.Name = "sendFeedbackToolStripMenuItem";
            resources.ApplyResources(this.sendFeedbackToolStripMenuItem, "sendFeedbackToolStripMenuItem");
            this.sendFeedbackToolStripMenuItem.Click += new System.EventHandler(this.sendFeedbackToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            // 
            // downloadIWatermarkForToolStripMenuItem
            // 
            this.downloadIWatermarkForToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windowsToolStripMenuItem,
            this.macOSToolStripMenuItem,
            this.iOSiPhoneiPadToolStripMenuItem,
            this.androidToolStripMenuItem});
            this.downloadIWatermarkForToolStripMenuItem.Name = "downloadIWatermarkForToolStripMenuItem";
            resources.ApplyResources(this.downloadIWatermarkForToolStripMenuItem, "downloadIWatermarkForToolStripMenuItem");
            // 
            // windowsToolStripMenuItem
            // 
            this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            resources.ApplyResources(this.windowsToolStripMenuItem, "windowsToolStripMenuItem");
            this.windowsToolStripMenuItem.Click += new System.EventHandler(this.windowsToolStripMenuItem_Click);
            // 
            // macOSToolStripMenuItem
            // 
            this.macOSToolStripMenuItem.Name = "macOSToolStripMenuItem";
            resources.ApplyResources(this.macOSToolStripMenuItem, "macOSToolStripMenuItem");
            this.macOSToolStripMenuItem.Click += new System.EventHandler(this.macOSToolStripMenuItem_Click);
            // 
            // iOSiPhoneiPadToolStripMenuItem
            // 
            this.iOSiPhoneiPadToolStripMenuItem.Name = "iOSiPhoneiPadToolStripMenuItem";
            resources.ApplyResources(this.iOSiPhoneiPadToolStripMenuItem, "iOSiPhoneiPadToolStripMenuItem");
            this.iOSiPhoneiPadToolStripMenuItem.Click += new System.EventHandler(this.iOSiPhoneiPadToolStripMenuItem_Click);
            // 
            // androidToolStripMenuItem
            // 
            this.androidToolStripMenuItem.Name = "androidToolStripMenuItem";
            resources.ApplyResources(this.androidToolStripMenuItem, "androidToolStripMenuItem");
            this.androidToolStripMenuItem.Click += new System.EventHandler(this.androidToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            resources.ApplyResources(this.checkForUpdatesToolStripMenuItem, "checkForUpdatesToolStripMenuItem");
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // reportResolutionIssueToolStripMenuItem
            // 
            this.reportResolutionIssueToolStripMenuItem.Name = "reportResolutionIssueToolStripMenuItem";
            resources.ApplyResources(this.reportResolutionIssueToolStripMenuItem, "reportResolutionIssueToolStripMenuItem");
            this.reportResolutionIssueToolStripMenuItem.Click += new System.EventHandler(this.reportResolutionIssueToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.panelInfoToolStripStatusLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // panelInfoToolStripStatusLabel
            // 
            resources.ApplyResources(this.panelInfoToolStripStatusLabel, "panelInfoToolStripStatusLabel");
            this.panelInfoToolStripStatusLabel.Name = "panelInfoToolStripStatusLabel";
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Controls.Add(this.picFolder8);
            this.mainPanel.Controls.Add(this.picPICT7);
            this.mainPanel.Controls.Add(this.picGIF6);
            this.mainPanel.Controls.Add(this.picPSD5);
            this.mainPanel.Controls.Add(this.picPNG4);
            this.mainPanel.Controls.Add(this.picTIFF3);
            this.mainPanel.Controls.Add(this.picRAW2);
            this.mainPanel.Controls.Add(this.picJPEG1);
            this.mainPanel.Controls.Add(this.pictureBoxMainPanelSetting1);
            this.mainPanel.Controls.Add(this.pictureBoxMainPanelSetting2);
            this.mainPanel.Controls.Add(this.pictureBoxViewInputFileInfo);
            this.mainPanel.Controls.Add(this.linkLabelInputViewinWindowsExplorer);
            this.mainPanel.Controls.Add(this.linkLabelRemoveSelectedInputFiles);
            this.mainPanel.Controls.Add(this.pictureBoxToggle);
            this.mainPanel.Controls.Add(this.comboBoxStructure);
            this.mainPanel.Controls.Add(this.labelStructure);
            this.mainPanel.Controls.Add(this.comboBoxOutputToFolders);
            this.mainPanel.Controls.Add(this.listBoxDragandDrop);
            this.mainPanel.Controls.Add(this.groupBoxOutPutFolder);
            this.mainPanel.Controls.Add(this.labelOutPutFolder);
            this.mainPanel.Controls.Add(this.groupBoxProcessingInformationtoDisplay);
            this.mainPanel.Controls.Add(this.groupBoxProcessingTasksActions);
            this.mainPanel.Controls.Add(this.labelProcessingTasks);
            this.mainPanel.Controls.Add(this.listBoxFor3dEffect1);
            this.mainPanel.Controls.Add(this.panel3);
            this.mainPanel.Controls.Add(this.labelInputFilesandFolders);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Click += new System.EventHandler(this.mainPanel_Click);
            // 
            // picFolder8
            // 
            this.picFolder8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picFolder8, "picFolder8");
            this.picFolder8.Image = global::IWatermarkPro.Properties.Resources.ChooseFolder;
            this.picFolder8.Name = "picFolder8";
            this.picFolder8.TabStop = false;
            // 
            // picPICT7
            // 
            this.picPICT7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picPICT7, "picPICT7");
            this.picPICT7.Image = global::IWatermarkPro.Properties.Resources.PCIT;
            this.picPICT7.Name = "picPICT7";
            this.picPICT7.TabStop = false;
            // 
            // picGIF6
            // 
            this.picGIF6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picGIF6, "picGIF6");
            this.picGIF6.Image = global::IWatermarkPro.Properties.Resources.GIF;
            this.picGIF6.Name = "picGIF6";
            this.picGIF6.TabStop = false;
            // 
            // picPSD5
            // 
            this.picPSD5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picPSD5, "picPSD5");
            this.picPSD5.Image = global::IWatermarkPro.Properties.Resources.PSD;
            this.picPSD5.Name = "picPSD5";
            this.picPSD5.TabStop = false;
            // 
            // picPNG4
            // 
            this.picPNG4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picPNG4, "picPNG4");
            this.picPNG4.Image = global::IWatermarkPro.Properties.Resources.PNG;
            this.picPNG4.Name = "picPNG4";
            this.picPNG4.TabStop = false;
            // 
            // picTIFF3
            // 
            this.picTIFF3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picTIFF3, "picTIFF3");
            this.picTIFF3.Image = global::IWatermarkPro.Properties.Resources.TIFF;
            this.picTIFF3.Name = "picTIFF3";
            this.picTIFF3.TabStop = false;
            // 
            // picRAW2
            // 
            this.picRAW2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picRAW2, "picRAW2");
            this.picRAW2.Image = global::IWatermarkPro.Properties.Resources.RAW;
            this.picRAW2.Name = "picRAW2";
            this.picRAW2.TabStop = false;
            // 
            // picJPEG1
            // 
            this.picJPEG1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picJPEG1, "picJPEG1");
            this.picJPEG1.Image = global::IWatermarkPro.Properties.Resources.JPG;
            this.picJPEG1.Name = "picJPEG1";
            this.picJPEG1.TabStop = false;
            // 
            // pictureBoxMainPanelSetting1
            // 
            this.pictureBoxMainPanelSetting1.BackColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.pictureBoxMainPanelSetting1, "pictureBoxMainPanelSetting1");
            this.pictureBoxMainPanelSetting1.Name = "pictureBoxMainPanelSetting1";
            this.pictureBoxMainPanelSetting1.TabStop = false;
            this.pictureBoxMainPanelSetting1.Click += new System.EventHandler(this.pictureBoxMainPanelSetting1_Click);
            // 
            // pictureBoxMainPanelSetting2
            // 
            this.pictureBoxMainPanelSetting2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this.pictureBoxMainPanelSetting2, "pictureBoxMainPanelSetting2");
            this.pictureBoxMainPanelSetting2.Name = "pictureBoxMainPanelSetting2";
            this.pictureBoxMainPanelSetting2.TabStop = false;
            this.pictureBoxMainPanelSetting2.Click += new System.EventHandler(this.pictureBoxMainPanelSetting2_Click);
            // 
            // pictureBoxViewInputFileInfo
            // 
            resources.ApplyResources(this.pictureBoxViewInputFileInfo, "pictureBoxViewInputFileInfo");
            this.pictureBoxViewInputFileInfo.Image = global::IWatermarkPro.Properties.Resources.smallIconInfo;
            this.pictureBoxViewInputFileInfo.Name = "pictureBoxViewInputFileInfo";
            this.pictureBoxViewInputFileInfo.TabStop = false;
            this.pictureBoxViewInputFileInfo.Click += new System.EventHandler(this.linkLabelViewInputFileInfo_Click);
            // 
            // linkLabelInputViewinWindowsExplorer
            // 
            resources.ApplyResources(this.linkLabelInputViewinWindowsExplorer, "linkLabelInputViewinWindowsExplorer");
            this.linkLabelInputViewinWindowsExplorer.Image = global::IWatermarkPro.Properties.Resources.smallIconReveal;
            this.linkLabelInputViewinWindowsExplorer.Name = "linkLabelInputViewinWindowsExplorer";
            this.linkLabelInputViewinWindowsExplorer.TabStop = false;
            this.linkLabelInputViewinWindowsExplorer.Click += new System.EventHandler(this.linkLabelInputViewinWindowsExplorer_Click);
            // 
            // linkLabelRemoveSelectedInputFiles
            // 
            resources.ApplyResources(this.linkLabelRemoveSelectedInputFiles, "linkLabelRemoveSelectedInputFiles");
            this.linkLabelRemoveSelectedInputFiles.Image = global::IWatermarkPro.Properties.Resources.smallIconClose;
            this.linkLabelRemoveSelectedInputFiles.Name = "linkLabelRemoveSelectedInputFiles";
            this.linkLabelRemoveSelectedInputFiles.TabStop = false;
            this.linkLabelRemoveSelectedInputFiles.Click += new System.EventHandler(this.linkLabelRemoveSelectedInputFiles_Click);
            // 
            // pictureBoxToggle
            // 
            resources.ApplyResources(this.pictureBoxToggle, "pictureBoxToggle");
            this.pictureBoxToggle.Name = "pictureBoxToggle";
            this.pictureBoxToggle.TabStop = false;
            this.pictureBoxToggle.Click += new System.EventHandler(this.pictureBoxToggle_Click);
            // 
            // comboBoxStructure
            // 
            resources.ApplyResources(this.comboBoxStructure, "comboBoxStructure");
            this.comboBoxStructure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStructure.FormattingEnabled = true;
            this.comboBoxStructure.Items.AddRange(new object[] {
            resources.GetString("comboBoxStructure.Items"),
            resources.GetString("comboBoxStructure.Items1"),
            resources.GetString("comboBoxStructure.Items2"),
            resources.GetString("comboBoxStructure.Items3"),
            resources.GetString("comboBoxStructure.Items4"),
            resources.GetString("comboBoxStructure.Items5"),
            resources.GetString("comboBoxStructure.Items6"),
            resources.GetString("comboBoxStructure.Items7"),
            resources.GetString("comboBoxStructure.Items8"),
            resources.GetString("comboBoxStructure.Items9")});
            this.comboBoxStructure.Name = "comboBoxStructure";
            this.comboBoxStructure.SelectedIndexChanged += new System.EventHandler(this.comboBoxStructure_SelectedIndexChanged);
            // 
            // labelStructure
            // 
            resources.ApplyResources(this.labelStructure, "labelStructure");
            this.labelStructure.Name = "labelStructure";
            // 
            // comboBoxOutputToFolders
            // 
            resources.ApplyResources(this.comboBoxOutputToFolders, "comboBoxOutputToFolders");
            this.comboBoxOutputToFolders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputToFolders.FormattingEnabled = true;
            this.comboBoxOutputToFolders.Items.AddRange(new object[] {
            resources.GetString("comboBoxOutputToFolders.Items"),
            resources.GetString("comboBoxOutputToFolders.Items1")});
            this.comboBoxOutputToFolders.Name = "comboBoxOutputToFolders";
            this.comboBoxOutputToFolders.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutputToFolders_SelectedIndexChanged);
            // 
            // listBoxDragandDrop
            // 
            this.listBoxDragandDrop.AllowDrop = true;
            this.listBoxDragandDrop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.listBoxDragandDrop.ContextMenuStrip = this.contextMenuStripDragandDrop;
            this.listBoxDragandDrop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            resources.ApplyResources(this.listBoxDragandDrop, "listBoxDragandDrop");
            this.listBoxDragandDrop.FormattingEnabled = true;
            this.listBoxDragandDrop.Name = "listBoxDragandDrop";
            this.listBoxDragandDrop.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxDragandDrop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBoxDragandDrop_MouseClick);
            this.listBoxDragandDrop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxDragandDrop_DrawItem);
            this.listBoxDragandDrop.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBoxDragandDrop_DragDrop);
            this.listBoxDragandDrop.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBoxDragandDrop_DragEnter);
            // 
            // contextMenuStripDragandDrop
            // 
            this.contextMenuStripDragandDrop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1ChooseImages,
            this.toolStripMenuItem1ChooseFolder,
            this.toolStripSeparator1,
            this.toolStripMenuItem1Remove,
            this.toolStripMenuItem1GetInfo,
            this.toolStripSeparator2,
            this.toolStripMenuItemRememberInputFiles,
            this.toolStripMenuItemClearInputFilesOnStartup,
            this.toolStripMenuItemClearInputFilesAfterFinishingProcessing,
            this.toolStripMenuItemClearInputFilesAfterStartupandFinishingProcessing});
            this.contextMenuStripDragandDrop.Name = "contextMenuStripDragandDrop";
            resources.ApplyResources(this.contextMenuStripDragandDrop, "contextMenuStripDragandDrop");
            // 
            // toolStripMenuItem1ChooseImages
            // 
            resources.ApplyResources(this.toolStripMenuItem1ChooseImages, "toolStripMenuItem1ChooseImages");
            this.toolStripMenuItem1ChooseImages.Name = "toolStripMenuItem1ChooseImages";
            this.toolStripMenuItem1ChooseImages.Click += new System.EventHandler(this.toolStripMenuItem1ChooseImages_Click);
            // 
            // toolStripMenuItem1ChooseFolder
            // 
            resources.ApplyResources(this.toolStripMenuItem1ChooseFolder, "toolStripMenuItem1ChooseFolder");
            this.toolStripMenuItem1ChooseFolder.Name = "toolStripMenuItem1ChooseFolder";
            this.toolStripMenuItem1ChooseFolder.Click += new System.EventHandler(this.toolStripMenuItem1ChooseFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItem1Remove
            // 
            resources.ApplyResources(this.toolStripMenuItem1Remove, "toolStripMenuItem1Remove");
            this.toolStripMenuItem1Remove.Name = "toolStripMenuItem1Remove";
            this.toolStripMenuItem1Remove.Click += new System.EventHandler(this.toolStripMenuItem1Remove_Click);
            // 
            // toolStripMenuItem1GetInfo
            // 
            resources.ApplyResources(this.toolStripMenuItem1GetInfo, "toolStripMenuItem1GetInfo");
            this.toolStripMenuItem1GetInfo.Name = "toolStripMenuItem1GetInfo";
            this.toolStripMenuItem1GetInfo.Click += new System.EventHandler(this.getToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripMenuItemRememberInputFiles
            // 
            this.toolStripMenuItemRememberInputFiles.Name = "toolStripMenuItemRememberInputFiles";
            resources.ApplyResources(this.toolStripMenuItemRememberInputFiles, "toolStripMenuItemRememberInputFiles");
            this.toolStripMenuItemRememberInputFiles.Click += new System.EventHandler(this.toolStripMenuItemRememberInputFiles_Click);
            // 
            // toolStripMenuItemClearInputFilesOnStartup
            // 
            this.toolStripMenuItemClearInputFilesOnStartup.Name = "toolStripMenuItemClearInputFilesOnStartup";
            resources.ApplyResources(this.toolStripMenuItemClearInputFilesOnStartup, "toolStripMenuItemClearInputFilesOnStartup");
            this.toolStripMenuItemClearInputFilesOnStartup.Click += new System.EventHandler(this.toolStripMenuItemClearInputFilesOnStartup_Click);
            // 
            // toolStripMenuItemClearInputFilesAfterFinishingProcessing
            // 
            this.toolStripMenuItemClearInputFilesAfterFinishingProcessing.Name = "toolStripMenuItemClearInputFilesAfterFinishingProcessing";
            resources.ApplyResources(this.toolStripMenuItemClearInputFilesAfterFinishingProcessing, "toolStripMenuItemClearInputFilesAfterFinishingProcessing");
            this.toolStripMenuItemClearInputFilesAfterFinishingProcessing.Click += new System.EventHandler(this.toolStripMenuItemClearInputFilesAfterFinishingProcessing_Click);
            // 
            // toolStripMenuItemClearInputFilesAfterStartupandFinishingProcessing
            // 
            this.toolStripMenuItemClearInputFilesAfterStartupandFinishingProcessing.Name = "toolStripMenuItemClearInputFilesAfterStartupandFinishingProcessing";
            resources.ApplyResources(this.toolStripMenuItemClearInputFilesAfterStartupandFinishingProcessing, "toolStripMenuItemClearInputFilesAfterStartupandFinishingProcessing");
            this.toolStripMenuItemClearInputFilesAfterStartupandFinishingProcessing.Click += new System.EventHandler(this.toolStripMenuItemClearInputFilesAfterStartupandFinishingProcessing_Click);
            // 
            // groupBoxOutPutFolder
            // 
            resources.ApplyResources(this.groupBoxOutPutFolder, "groupBoxOutPutFolder");
            this.groupBoxOutPutFolder.Controls.Add(this.pictureBoxViewOutputFileInfo);
            this.groupBoxOutPutFolder.Controls.Add(this.pictureBoxOutputExplorer);
            this.groupBoxOutPutFolder.Controls.Add(this.pictureBoxOutputFolderClear);
            this.groupBoxOutPutFolder.Controls.Add(this.OutputFolderExplorer);
            this.groupBoxOutPutFolder.Controls.Add(this.listBoxForOutPutArea3DEffect);
            this.groupBoxOutPutFolder.Controls.Add(this.panel2);
            this.groupBoxOutPutFolder.Controls.Add(this.panelSeldetra);
            this.groupBoxOutPutFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxOutPutFolder.Name = "groupBoxOutPutFolder";
            this.groupBoxOutPutFolder.TabStop = false;
            // 
            // pictureBoxViewOutputFileInfo
            // 
            resources.ApplyResources(this.pictureBoxViewOutputFileInfo, "pictureBoxViewOutputFileInfo");
            this.pictureBoxViewOutputFileInfo.Image = global::IWatermarkPro.Properties.Resources.smallIconInfo;
            this.pictureBoxViewOutputFileInfo.Name = "pictureBoxViewOutputFileInfo";
            this.pictureBoxViewOutputFileInfo.TabStop = false;
            this.pictureBoxViewOutputFileInfo.Click += new System.EventHandler(this.pictureBoxViewOutputFileInfo_Click);
            // 
            // pictureBoxOutputExplorer
            // 
            resources.ApplyResources(this.pictureBoxOutputExplorer, "pictureBoxOutputExplorer");
            this.pictureBoxOutputExplorer.Image = global::IWatermarkPro.Properties.Resources.smallIconReveal;
            this.pictureBoxOutputExplorer.Name = "pictureBoxOutputExplorer";
            this.pictureBoxOutputExplorer.TabStop = false;
            this.pictureBoxOutputExplorer.Click += new System.EventHandler(this.pictureBoxOutputExplorer_Click);
            // 
            // pictureBoxOutputFolderClear
            // 
            resources.ApplyResources(this.pictureBoxOutputFolderClear, "pictureBoxOutputFolderClear");
            this.pictureBoxOutputFolderClear.Image = global::IWatermarkPro.Properties.Resources.smallIconClose;
            this.pictureBoxOutputFolderClear.Name = "pictureBoxOutputFolderClear";
            this.pictureBoxOutputFolderClear.TabStop = false;
            this.pictureBoxOutputFolderClear.Click += new System.EventHandler(this.pictureBoxOutputFolderClear_Click);
            // 
            // OutputFolderExplorer
            // 
            this.OutputFolderExplorer.AllowDrop = true;
            this.OutputFolderExplorer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.OutputFolderExplorer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            resources.ApplyResources(this.OutputFolderExplorer, "OutputFolderExplorer");
            this.OutputFolderExplorer.FormattingEnabled = true;
            this.OutputFolderExplorer.Name = "OutputFolderExplorer";
            this.OutputFolderExplorer.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.OutputFolderExplorer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OutputFolderExplorer_MouseClick);
            this.OutputFolderExplorer.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OutputFolderExplorer_DrawItem);
            this.OutputFolderExplorer.DragDrop += new System.Windows.Forms.DragEventHandler(this.OutputFolderExplore_DragDrop);
            this.OutputFolderExplorer.DragEnter += new System.Windows.Forms.DragEventHandler(this.OutputFolderExplore_DragEnter);
            // 
            // listBoxForOutPutArea3DEffect
            // 
            resources.ApplyResources(this.listBoxForOutPutArea3DEffect, "listBoxForOutPutArea3DEffect");
            this.listBoxForOutPutArea3DEffect.FormattingEnabled = true;
            this.listBoxForOutPutArea3DEffect.Name = "listBoxForOutPutArea3DEffect";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.buttonSetOuputToDropboxFolder);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Name = "panel2";
            // 
            // buttonSetOuputToDropboxFolder
            // 
            resources.ApplyResources(this.buttonSetOuputToDropboxFolder, "buttonSetOuputToDropboxFolder");
            this.buttonSetOuputToDropboxFolder.Name = "buttonSetOuputToDropboxFolder";
            this.buttonSetOuputToDropboxFolder.UseVisualStyleBackColor = true;
            this.buttonSetOuputToDropboxFolder.Click += new System.EventHandler(this.buttonSetOuputToDropboxFolder_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::IWatermarkPro.Properties.Resources.DropBox;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // panelSeldetra
            // 
            resources.ApplyResources(this.panelSeldetra, "panelSeldetra");
            this.panelSeldetra.Controls.Add(this.LabelSeldetraSelectedAlbum);
            this.panelSeldetra.Controls.Add(this.labelSeldetraAlbum);
            this.panelSeldetra.Controls.Add(this.pictureBox3);
            this.panelSeldetra.Controls.Add(this.buttonSelectSeldetraAlbum);
            this.panelSeldetra.Name = "panelSeldetra";
            // 
            // LabelSeldetraSelectedAlbum
            // 
            resources.ApplyResources(this.LabelSeldetraSelectedAlbum, "LabelSeldetraSelectedAlbum");
            this.LabelSeldetraSelectedAlbum.ForeColor = System.Drawing.Color.Black;
            this.LabelSeldetraSelectedAlbum.Name = "LabelSeldetraSelectedAlbum";
            // 
            // labelSeldetraAlbum
            // 
            resources.ApplyResources(this.labelSeldetraAlbum, "labelSeldetraAlbum");
            this.labelSeldetraAlbum.Name = "labelSeldetraAlbum";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = global::IWatermarkPro.Properties.Resources.SeldetraLogo1;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // buttonSelectSeldetraAlbum
            // 
            resources.ApplyResources(this.buttonSelectSeldetraAlbum, "buttonSelectSeldetraAlbum");
            this.buttonSelectSeldetraAlbum.Name = "buttonSelectSeldetraAlbum";
            this.buttonSelectSeldetraAlbum.UseVisualStyleBackColor = true;
            this.buttonSelectSeldetraAlbum.Click += new System.EventHandler(this.btnSelectSeldetraAlbum_Click);
            // 
            // labelOutPutFolder
            // 
            resources.ApplyResources(this.labelOutPutFolder, "labelOutPutFolder");
            this.labelOutPutFolder.Name = "labelOutPutFolder";
            // 
            // groupBoxProcessingInformationtoDisplay
            // 
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.buttonOutputSettings);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.textBoxOutputImageQuality);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.labelQuality);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.comboBoxOutputImageFormat);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.buttonRenameSettings);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.buttonEditMetadata);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.buttonMetadataSettings);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.buttonResizeSettings);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.textBoxFileNamePattern);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.labelOutputImageFormat);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.labelFileNamePattern);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.checkBoxAddIPTCandXMPMetadataInformation);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.checkBoxPreserveExisitingEXIFandIPTCmetadataInImages);
            this.groupBoxProcessingInformationtoDisplay.Controls.Add(this.checkBoxMainPanelResizeImages);
            resources.ApplyResources(this.groupBoxProcessingInformationtoDisplay, "groupBoxProcessingInformationtoDisplay");
            this.groupBoxProcessingInformationtoDisplay.Name = "groupBoxProcessingInformationtoDisplay";
            this.groupBoxProcessingInformationtoDisplay.TabStop = false;
            // 
            // buttonOutputSettings
            // 
            resources.ApplyResources(this.buttonOutputSettings, "buttonOutputSettings");
            this.buttonOutputSettings.Name = "buttonOutputSettings";
            this.buttonOutputSettings.UseVisualStyleBackColor = true;
            this.buttonOutputSettings.Click += new System.EventHandler(this.buttonOutputSettings_Click);
            // 
            // textBoxOutputImageQuality
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBoxOutputImageQuality, null);
            resources.ApplyResources(this.textBoxOutputImageQuality, "textBoxOutputImageQuality");
            this.textBoxOutputImageQuality.Name = "textBoxOutputImageQuality";
            this.textBoxOutputImageQuality.TextChanged += new System.EventHandler(this.textBoxOutputImageQuality_TextChanged);
            this.textBoxOutputImageQuality.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxOutputImageQuality_KeyPress);
            // 
            // labelQuality
            // 
            resources.ApplyResources(this.labelQuality, "labelQuality");
            this.labelQuality.Name = "labelQuality";
            // 
            // comboBoxOutputImageFormat
            // 
            this.comboBoxOutputImageFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputImageFormat.FormattingEnabled = true;
            this.comboBoxOutputImageFormat.Items.AddRange(new object[] {
            resources.GetString("comboBoxOutputImageFormat.Items"),
            resources.GetString("comboBoxOutputImageFormat.Items1"),
            resources.GetString("comboBoxOutputImageFormat.Items2"),
            resources.GetString("comboBoxOutputImageFormat.Items3"),
            resources.GetString("comboBoxOutputImageFormat.Items4"),
            resources.GetString("comboBoxOutputImageFormat.Items5")});
            resources.ApplyResources(this.comboBoxOutputImageFormat, "comboBoxOutputImageFormat");
            this.comboBoxOutputImageFormat.Name = "comboBoxOutputImageFormat";
            this.comboBoxOutputImageFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutputImageFormat_SelectedIndexChanged);
            // 
            // buttonRenameSettings
            // 
            resources.ApplyResources(this.buttonRenameSettings, "buttonRenameSettings");
            this.buttonRenameSettings.Name = "buttonRenameSettings";
            this.buttonRenameSettings.UseVisualStyleBackColor = true;
            this.buttonRenameSettings.Click += new System.EventHandler(this.buttonRenameSettings_Click);
            // 
            // buttonEditMetadata
            // 
            resources.ApplyResources(this.buttonEditMetadata, "buttonEditMetadata");
            this.buttonEditMetadata.Name = "buttonEditMetadata";
            this.buttonEditMetadata.UseVisualStyleBackColor = true;
            this.buttonEditMetadata.Click += new System.EventHandler(this.buttonEditMetadata_Click);
            // 
            // buttonMetadataSettings
            // 
            resources.ApplyResources(this.buttonMetadataSettings, "buttonMetadataSettings");
            this.buttonMetadataSettings.Name = "buttonMetadataSettings";
            this.buttonMetadataSettings.UseVisualStyleBackColor = true;
            this.buttonMetadataSettings.Click += new System.EventHandler(this.buttonMetadataSettings_Click);
            // 
            // buttonResizeSettings
            // 
            resources.ApplyResources(this.buttonResizeSettings, "buttonResizeSettings");
            this.buttonResizeSettings.Name = "buttonResizeSettings";
            this.buttonResizeSettings.UseVisualStyleBackColor = true;
            this.buttonResizeSettings.Click += new System.EventHandler(this.buttonResizeSettings_Click);
            // 
            // textBoxFileNamePattern
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBoxFileNamePattern, null);
            this.textBoxFileNamePattern.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.textBoxFileNamePattern, "textBoxFileNamePattern");
            this.textBoxFileNamePattern.Name = "textBoxFileNamePattern";
            this.textBoxFileNamePattern.ReadOnly = true;
            // 
            // labelOutputImageFormat
            // 
            resources.ApplyResources(this.labelOutputImageFormat, "labelOutputImageFormat");
            this.labelOutputImageFormat.Name = "labelOutputImageFormat";
            // 
            // labelFileNamePattern
            // 
            resources.ApplyResources(this.labelFileNamePattern, "labelFileNamePattern");
            this.labelFileNamePattern.Name = "labelFileNamePattern";
            // 
            // checkBoxAddIPTCandXMPMetadataInformation
            // 
            resources.ApplyResources(this.checkBoxAddIPTCandXMPMetadataInformation, "checkBoxAddIPTCandXMPMetadataInformation");
            this.checkBoxAddIPTCandXMPMetadataInformation.Name = "checkBoxAddIPTCandXMPMetadataInformation";
            this.checkBoxAddIPTCandXMPMetadataInformation.UseVisualStyleBackColor = true;
            this.checkBoxAddIPTCandXMPMetadataInformation.CheckedChanged += new System.EventHandler(this.checkBoxAddIPTCandXMPMetadataInformation_CheckedChanged);
            // 
            // checkBoxPreserveExisitingEXIFandIPTCmetadataInImages
            // 
            resources.ApplyResources(this.checkBoxPreserveExisitingEXIFandIPTCmetadataInImages, "checkBoxPreserveExisitingEXIFandIPTCmetadataInImages");
            this.checkBoxPreserveExisitingEXIFandIPTCmetadataInImages.Name = "checkBoxPreserveExisitingEXIFandIPTCmetadataInImages";
            this.checkBoxPreserveExisitingEXIFandIPTCmetadataInImages.UseVisualStyleBackColor = true;
            this.checkBoxPreserveExisitingEXIFandIPTCmetadataInImages.CheckedChanged += new System.EventHandler(this.checkBoxPreserveExisitingEXIFandIPTCmetadataInImages_CheckedChanged);
            // 
            // checkBoxMainPanelResizeImages
            // 
            resources.ApplyResources(this.checkBoxMainPanelResizeImages, "checkBoxMainPanelResizeImages");
            this.checkBoxMainPanelResizeImages.Name = "checkBoxMainPanelResizeImages";
            this.checkBoxMainPanelResizeImages.UseVisualStyleBackColor = true;
            this.checkBoxMainPanelResizeImages.CheckedChanged += new System.EventHandler(this.checkBoxMainPanelResizeImages_CheckedChanged);
            // 
            // groupBoxProcessingTasksActions
            // 
            this.groupBoxProcessingTasksActions.Controls.Add(this.rtbSelectedWatermark);
            this.groupBoxProcessingTasksActions.Controls.Add(this.labelSelectedWaterMark);
            this.groupBoxProcessingTasksActions.Controls.Add(this.labelManageAndEdit);
            this.groupBoxProcessingTasksActions.Controls.Add(this.buttonShowHideWatermarkManager);
            this.groupBoxProcessingTasksActions.Controls.Add(this.checkBoxWatermarkImageswith);
            this.groupBoxProcessingTasksActions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBoxProcessingTasksActions, "groupBoxProcessingTasksActions");
            this.groupBoxProcessingTasksActions.Name = "groupBoxProcessingTasksActions";
            this.groupBoxProcessingTasksActions.TabStop = false;
            // 
            // rtbSelectedWatermark
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.rtbSelectedWatermark, null);
            this.rtbSelectedWatermark.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.rtbSelectedWatermark, "rtbSelectedWatermark");
            this.rtbSelectedWatermark.Name = "rtbSelectedWatermark";
            this.rtbSelectedWatermark.ReadOnly = true;
            // 
            // labelSelectedWaterMark
            // 
            resources.ApplyResources(this.labelSelectedWaterMark, "labelSelectedWaterMark");
            this.labelSelectedWaterMark.Name = "labelSelectedWaterMark";
            this.labelSelectedWaterMark.UseMnemonic = false;
            // 
            // labelManageAndEdit
            // 
            resources.ApplyResources(this.labelManageAndEdit, "labelManageAndEdit");
            this.labelManageAndEdit.Name = "labelManageAndEdit";
            this.labelManageAndEdit.UseMnemonic = false;
            // 
            // buttonShowHideWatermarkManager
            // 
            resources.ApplyResources(this.buttonShowHideWatermarkManager, "buttonShowHideWatermarkManager");
            this.buttonShowHideWatermarkManager.Name = "buttonShowHideWatermarkManager";
            this.buttonShowHideWatermarkManager.UseVisualStyleBackColor = true;
            this.buttonShowHideWatermarkManager.Click += new System.EventHandler(this.buttonShowHideWatermarkManager_Click);
            // 
            // checkBoxWatermarkImageswith
            // 
            resources.ApplyResources(this.checkBoxWatermarkImageswith, "checkBoxWatermarkImageswith");
            this.checkBoxWatermarkImageswith.Checked = true;
            this.checkBoxWatermarkImageswith.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWatermarkImageswith.Name = "checkBoxWatermarkImageswith";
            this.checkBoxWatermarkImageswith.UseVisualStyleBackColor = true;
            this.checkBoxWatermarkImageswith.CheckedChanged += new System.EventHandler(this.checkBoxWatermarkImageswith_CheckedChanged);
            // 
            // labelProcessingTasks
            // 
            resources.ApplyResources(this.labelProcessingTasks, "labelProcessingTasks");
            this.labelProcessingTasks.Name = "labelProcessingTasks";
            // 
            // listBoxFor3dEffect1
            // 
            this.listBoxFor3dEffect1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.listBoxFor3dEffect1.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxFor3dEffect1, "listBoxFor3dEffect1");
            this.listBoxFor3dEffect1.Name = "listBoxFor3dEffect1";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.labelImageCount);
            this.panel3.Controls.Add(this.pictureBoxSlideShow);
            this.panel3.Controls.Add(this.pictureBoxPrevious);
            this.panel3.Controls.Add(this.pictureBoxNext);
            this.panel3.Controls.Add(this.labelPreviewedImageIndex);
            this.panel3.Controls.Add(this.labelTotalImageCount);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // labelImageCount
            // 
            resources.ApplyResources(this.labelImageCount, "labelImageCount");
            this.labelImageCount.Name = "labelImageCount";
            // 
            // pictureBoxSlideShow
            // 
            this.pictureBoxSlideShow.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            resources.ApplyResources(this.pictureBoxSlideShow, "pictureBoxSlideShow");
            this.pictureBoxSlideShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSlideShow.Name = "pictureBoxSlideShow";
            this.pictureBoxSlideShow.TabStop = false;
            // 
            // pictureBoxPrevious
            // 
            resources.ApplyResources(this.pictureBoxPrevious, "pictureBoxPrevious");
            this.pictureBoxPrevious.Name = "pictureBoxPrevious";
            this.pictureBoxPrevious.TabStop = false;
            this.pictureBoxPrevious.Click += new System.EventHandler(this.pictureBoxPrevious_Click);
            // 
            // pictureBoxNext
            // 
            resources.ApplyResources(this.pictureBoxNext, "pictureBoxNext");
            this.pictureBoxNext.Name = "pictureBoxNext";
            this.pictureBoxNext.TabStop = false;
            this.pictureBoxNext.Click += new System.EventHandler(this.pictureBoxNext_Click);
            // 
            // labelPreviewedImageIndex
            // 
            resources.ApplyResources(this.labelPreviewedImageIndex, "labelPreviewedImageIndex");
            this.labelPreviewedImageIndex.Name = "labelPreviewedImageIndex";
            // 
            // labelTotalImageCount
            // 
            resources.ApplyResources(this.labelTotalImageCount, "labelTotalImageCount");
            this.labelTotalImageCount.Name = "labelTotalImageCount";
            // 
            // labelInputFilesandFolders
            // 
            resources.ApplyResources(this.labelInputFilesandFolders, "labelInputFilesandFolders");
            this.labelInputFilesandFolders.Name = "labelInputFilesandFolders";
            // 
            // labelProcessingState
            // 
            resources.ApplyResources(this.labelProcessingState, "labelProcessingState");
            this.labelProcessingState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelProcessingState.Name = "labelProcessingState";
            // 
            // filteringPanel
            // 
            this.filteringPanel.Controls.Add(this.textBox3);
            this.filteringPanel.Controls.Add(this.labelMetadataInfo);
            this.filteringPanel.Controls.Add(this.labelKeywordsInfo);
            this.filteringPanel.Controls.Add(this.textBoxMetadata);
            this.filteringPanel.Controls.Add(this.textBoxKeywords);
            this.filteringPanel.Controls.Add(this.checkBoxMetadata);
            this.filteringPanel.Controls.Add(this.checkBoxKeywords);
            this.filteringPanel.Controls.Add(this.labelFilterOn);
            this.filteringPanel.Controls.Add(this.checkBoxOtherFiles);
            this.filteringPanel.Controls.Add(this.checkBoxGIFFiles);
            this.filteringPanel.Controls.Add(this.checkBoxPSDFiles);
            this.filteringPanel.Controls.Add(this.checkBoxPNGFiles);
            this.filteringPanel.Controls.Add(this.checkBoxTiffFiles);
            this.filteringPanel.Controls.Add(this.checkBoxRAWFiles);
            this.filteringPanel.Controls.Add(this.labelIncludeFileFormats);
            this.filteringPanel.Controls.Add(this.checkBoxJPEGFiles);
            this.filteringPanel.Controls.Add(this.comboBoxFilesThatareLargerThan);
            this.filteringPanel.Controls.Add(this.textBoxFilesThatareSmallerThan);
            this.filteringPanel.Controls.Add(this.textBoxFilesThatareLargerThan);
            this.filteringPanel.Controls.Add(this.textBoxFileNameThatContains);
            this.filteringPanel.Controls.Add(this.checkBoxFilesThatareSmallerThan);
            this.filteringPanel.Controls.Add(this.checkBoxFilesthatareLargerThan);
            this.filteringPanel.Controls.Add(this.checkBoxFileNameThatContains);
            this.filteringPanel.Controls.Add(this.checkBoxFilteronImageAttributes);
            this.filteringPanel.Controls.Add(this.buttonResetFilteringtoDefaults);
            resources.ApplyResources(this.filteringPanel, "filteringPanel");
            this.filteringPanel.Name = "filteringPanel";
            // 
            // textBox3
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBox3, null);
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            // 
            // labelMetadataInfo
            // 
            resources.ApplyResources(this.labelMetadataInfo, "labelMetadataInfo");
            this.labelMetadataInfo.Name = "labelMetadataInfo";
            // 
            // labelKeywordsInfo
            // 
            resources.ApplyResources(this.labelKeywordsInfo, "labelKeywordsInfo");
            this.labelKeywordsInfo.Name = "labelKeywordsInfo";
            // 
            // textBoxMetadata
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBoxMetadata, null);
            resources.ApplyResources(this.textBoxMetadata, "textBoxMetadata");
            this.textBoxMetadata.Name = "textBoxMetadata";
            this.textBoxMetadata.TextChanged += new System.EventHandler(this.textBoxMetadata_TextChanged);
            this.textBoxMetadata.LostFocus += new System.EventHandler(this.textBoxMetadata_LostFocus);
            // 
            // textBoxKeywords
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.textBoxKeywords, null);
            resources.ApplyResources(this.textBoxKeywords, "textBoxKeywords");
            this.textBoxKeywords.Name = "textBoxKeywords";
            this.textBoxKeywords.TextChanged += new System.EventHandler(this.textBoxKeywords_TextChanged);
            this.textBoxKeywords.LostFocus += new System.EventHandler(this.textBoxKeywords_LostFocus);
            // 
            // checkBoxMetadata
            // 
            resources.ApplyResources(this.checkBoxMetadata, "checkBoxMetadata");
            this.checkBoxMetadata.Name = "checkBoxMetadata";
            this.checkBoxMetadata.UseVisualStyleBackColor = true;
            this.checkBoxMetadata.Click += new System.EventHandler(this.checkBoxMetadata_Click);
            // 
            // checkBoxKeywords
            // 
            resources.ApplyResources(this.checkBoxKeywords, "checkBoxKeywords");
            this.checkBoxKeywords.Name = "checkBoxKeywords";
            this.checkBoxKeywords.UseVisualStyleBackColor = true;
            this.checkBoxKeywords.Click += new System.EventHandler(this.checkBoxKeywords_Click);
        }
    }
}
