using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Costs.Eis.Scheme.Fz44 {

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://zakupki.gov.ru/oos/export/1", IncludeInSchema=false)]
[GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
public enum ItemsChoiceType36 {
    
    /// <remarks/>
    approval,
    
    /// <remarks/>
    approvalMismatch,
    
    /// <remarks/>
    approvalTransfer,
    
    /// <remarks/>
    bankGuarantee,
    
    /// <remarks/>
    bankGuaranteeInvalid,
    
    /// <remarks/>
    bankGuaranteeRefusal,
    
    /// <remarks/>
    bankGuaranteeRefusalInvalid,
    
    /// <remarks/>
    bankGuaranteeReturn,
    
    /// <remarks/>
    bankGuaranteeReturnInvalid,
    
    /// <remarks/>
    bankGuaranteeTermination,
    
    /// <remarks/>
    bankGuaranteeTerminationInvalid,
    
    /// <remarks/>
    cemClosedContractExecutionCancel,
    
    /// <remarks/>
    cemClosedContractExecutionCancelFailure,
    
    /// <remarks/>
    cemClosedContractExecutionDocAcceptance,
    
    /// <remarks/>
    cemClosedContractExecutionDocAcceptanceCancel,
    
    /// <remarks/>
    cemClosedContractExecutionPayment,
    
    /// <remarks/>
    cemClosedContractExecutionPenaltyAccrual,
    
    /// <remarks/>
    cemClosedContractExecutionPenaltyHolding,
    
    /// <remarks/>
    cemClosedContractExecutionPenaltyWriteOff,
    
    /// <remarks/>
    cemClosedContractTerminationUnilateralRefusal,
    
    /// <remarks/>
    cemClosedContractTerminationUnilateralRefusalCancel,
    
    /// <remarks/>
    cemContractExecutionCancel,
    
    /// <remarks/>
    cemContractExecutionCancelFailure,
    
    /// <remarks/>
    cemContractExecutionDocAcceptance,
    
    /// <remarks/>
    cemContractExecutionDocAcceptanceCancel,
    
    /// <remarks/>
    cemContractExecutionPayment,
    
    /// <remarks/>
    cemContractExecutionPenaltyAccrual,
    
    /// <remarks/>
    cemContractExecutionPenaltyHolding,
    
    /// <remarks/>
    cemContractExecutionPenaltyWriteOff,
    
    /// <remarks/>
    cemContractTerminationUnilateralRefusal,
    
    /// <remarks/>
    cemContractTerminationUnilateralRefusalCancel,
    
    /// <remarks/>
    checkPlan,
    
    /// <remarks/>
    checkResult,
    
    /// <remarks/>
    checkResultCancel,
    
    /// <remarks/>
    claimsCorrespondenceNotice,
    
    /// <remarks/>
    closedCheckResult,
    
    /// <remarks/>
    closedCheckResultCancel,
    
    /// <remarks/>
    closedComplaint,
    
    /// <remarks/>
    closedComplaintCancel,
    
    /// <remarks/>
    closedComplaintTransfer,
    
    /// <remarks/>
    closedContract,
    
    /// <remarks/>
    closedContractAvailableForElAct,
    
    /// <remarks/>
    closedContractCancel,
    
    /// <remarks/>
    closedContractExecution,
    
    /// <remarks/>
    closedContractProcedure,
    
    /// <remarks/>
    closedContractProcedureCancel,
    
    /// <remarks/>
    closedCustomerReportRusProductsPurchasesVolume,
    
    /// <remarks/>
    closedCustomerReportRusProductsPurchasesVolumeInvalid,
    
    /// <remarks/>
    closedCustomerReportRusProductsWorksServicesVolume,
    
    /// <remarks/>
    closedCustomerReportRusProductsWorksServicesVolumeInvalid,
    
    /// <remarks/>
    closedParElectronicComplaintAccept,
    
    /// <remarks/>
    closedParElectronicComplaintRefusal,
    
    /// <remarks/>
    closedUnplannedCheck,
    
    /// <remarks/>
    closedUnplannedCheckCancel,
    
    /// <remarks/>
    closedUnplannedCheckTenderSusp,
    
    /// <remarks/>
    complaint,
    
    /// <remarks/>
    complaintCancel,
    
    /// <remarks/>
    complaintGroup,
    
    /// <remarks/>
    complaintTransfer,
    
    /// <remarks/>
    contract,
    
    /// <remarks/>
    contractAvailableForElAct,
    
    /// <remarks/>
    contractCancel,
    
    /// <remarks/>
    contractExecution,
    
    /// <remarks/>
    contractProcedure,
    
    /// <remarks/>
    contractProcedureCancel,
    
    /// <remarks/>
    contractProcedureUnilateralRefusal,
    
    /// <remarks/>
    contractProcedureUnilateralRefusalCancel,
    
    /// <remarks/>
    control99BeginMessage,
    
    /// <remarks/>
    control99ContractExtract,
    
    /// <remarks/>
    control99ContractProjectExtract,
    
    /// <remarks/>
    control99NoticeCompliance,
    
    /// <remarks/>
    control99NotificationExtract,
    
    /// <remarks/>
    control99ProtocolExtract,
    
    /// <remarks/>
    control99ProtocolMismatch,
    
    /// <remarks/>
    control99ProtocolMismatchReductFunds,
    
    /// <remarks/>
    control99PurchasePlanExtract,
    
    /// <remarks/>
    control99RefusalMessage,
    
    /// <remarks/>
    control99TenderPlan2017Extract,
    
    /// <remarks/>
    control99TenderPlan2020Extract,
    
    /// <remarks/>
    control99UniversalExtract,
    
    /// <remarks/>
    cpCloseProtocolDisagreements,
    
    /// <remarks/>
    cpClosedContractProject,
    
    /// <remarks/>
    cpClosedContractProjectChange,
    
    /// <remarks/>
    cpClosedContractProjectChangeLKP,
    
    /// <remarks/>
    cpClosedContractProjectLKP,
    
    /// <remarks/>
    cpClosedContractProjectSign,
    
    /// <remarks/>
    cpClosedContractProjectSignLKP,
    
    /// <remarks/>
    cpClosedContractSign,
    
    /// <remarks/>
    cpClosedContractSignLKP,
    
    /// <remarks/>
    cpClosedNoticeDeviation,
    
    /// <remarks/>
    cpClosedNoticeEvasion,
    
    /// <remarks/>
    cpClosedProcedureCancel,
    
    /// <remarks/>
    cpClosedProcedureCancelFailure,
    
    /// <remarks/>
    cpClosedProcedureCancelLKP,
    
    /// <remarks/>
    cpClosedProtocolDisagreements,
    
    /// <remarks/>
    cpClosedProtocolDisagreementsLKP,
    
    /// <remarks/>
    cpClosedRefusalConcludeContract,
    
    /// <remarks/>
    cpClosedRefusalConcludeContractLKP,
    
    /// <remarks/>
    cpContractProject,
    
    /// <remarks/>
    cpContractProjectChange,
    
    /// <remarks/>
    cpContractProjectChangeLKP,
    
    /// <remarks/>
    cpContractProjectLKP,
    
    /// <remarks/>
    cpContractProjectSign,
    
    /// <remarks/>
    cpContractProjectSignLKP,
    
    /// <remarks/>
    cpContractSign,
    
    /// <remarks/>
    cpContractSignLKP,
    
    /// <remarks/>
    cpNoticeDeviation,
    
    /// <remarks/>
    cpNoticeEvasion,
    
    /// <remarks/>
    cpProcedureCancel,
    
    /// <remarks/>
    cpProcedureCancelFailure,
    
    /// <remarks/>
    cpProcedureCancelLKP,
    
    /// <remarks/>
    cpProtocolDelta,
    
    /// <remarks/>
    cpProtocolDisagreements,
    
    /// <remarks/>
    cpProtocolDisagreementsLKP,
    
    /// <remarks/>
    cpRefusalConcludeContract,
    
    /// <remarks/>
    cpRefusalConcludeContractLKP,
    
    /// <remarks/>
    cpmClosedContractCRK,
    
    /// <remarks/>
    cpmClosedContractProject,
    
    /// <remarks/>
    cpmClosedContractProjectChange,
    
    /// <remarks/>
    cpmClosedContractProjectSign,
    
    /// <remarks/>
    cpmClosedContractSign,
    
    /// <remarks/>
    cpmClosedContractTerminationCancel,
    
    /// <remarks/>
    cpmClosedContractTerminationProject,
    
    /// <remarks/>
    cpmClosedContractTerminationSign,
    
    /// <remarks/>
    cpmClosedProcedureCancel,
    
    /// <remarks/>
    cpmClosedProtocolDisagreements,
    
    /// <remarks/>
    cpmClosedRefusalConcludeContract,
    
    /// <remarks/>
    cpmContractCRK,
    
    /// <remarks/>
    cpmContractProject,
    
    /// <remarks/>
    cpmContractProjectChange,
    
    /// <remarks/>
    cpmContractProjectSign,
    
    /// <remarks/>
    cpmContractSign,
    
    /// <remarks/>
    cpmContractTerminationCancel,
    
    /// <remarks/>
    cpmContractTerminationProject,
    
    /// <remarks/>
    cpmContractTerminationSign,
    
    /// <remarks/>
    cpmProcedureCancel,
    
    /// <remarks/>
    cpmProtocolDisagreements,
    
    /// <remarks/>
    cpmRefusalConcludeContract,
    
    /// <remarks/>
    edoNsiOperatorInfoList,
    
    /// <remarks/>
    elActUnstructuredCustomerTitle,
    
    /// <remarks/>
    elActUnstructuredSupplierTitle,
    
    /// <remarks/>
    epClarificationDoc,
    
    /// <remarks/>
    epClarificationResult,
    
    /// <remarks/>
    epClosedInvitationEZakA2020,
    
    /// <remarks/>
    epClosedInvitationEZakK2020,
    
    /// <remarks/>
    epClosedNoticeApplicationCancel,
    
    /// <remarks/>
    epClosedNotificationCancel,
    
    /// <remarks/>
    epClosedNotificationCancelFailure,
    
    /// <remarks/>
    epClosedNotificationOrgChange,
    
    /// <remarks/>
    epClosedPlacementResult,
    
    /// <remarks/>
    epClosedProtocolCancel,
    
    /// <remarks/>
    epClosedProtocolDeviation,
    
    /// <remarks/>
    epClosedProtocolEZakA2020DocRequest,
    
    /// <remarks/>
    epClosedProtocolEZakA2020Final,
    
    /// <remarks/>
    epClosedProtocolEZakK2020DocRequest,
    
    /// <remarks/>
    epClosedProtocolEZakK2020Final,
    
    /// <remarks/>
    epClosedProtocolEvDevCancel,
    
    /// <remarks/>
    epClosedProtocolEvasion,
    
    /// <remarks/>
    epNoticeApplicationCancel,
    
    /// <remarks/>
    epNoticeApplicationsAbsence,
    
    /// <remarks/>
    epNotificationCancel,
    
    /// <remarks/>
    epNotificationCancelFailure,
    
    /// <remarks/>
    epNotificationEF2020,
    
    /// <remarks/>
    epNotificationEOK,
    
    /// <remarks/>
    epNotificationEOK2020,
    
    /// <remarks/>
    epNotificationEOKD,
    
    /// <remarks/>
    epNotificationEOKOU,
    
    /// <remarks/>
    epNotificationEZK,
    
    /// <remarks/>
    epNotificationEZK2020,
    
    /// <remarks/>
    epNotificationEZP,
    
    /// <remarks/>
    epNotificationEZT2020,
    
    /// <remarks/>
    epNotificationEZakA,
    
    /// <remarks/>
    epNotificationEZakK,
    
    /// <remarks/>
    epNotificationEZakKD,
    
    /// <remarks/>
    epNotificationEZakKOU,
    
    /// <remarks/>
    epNotificationMFO,
    
    /// <remarks/>
    epProlongationCancelEOK,
    
    /// <remarks/>
    epProlongationCancelEOKD,
    
    /// <remarks/>
    epProlongationCancelEOKOU,
    
    /// <remarks/>
    epProlongationCancelEZK,
    
    /// <remarks/>
    epProlongationEOK,
    
    /// <remarks/>
    epProlongationEOKD,
    
    /// <remarks/>
    epProlongationEOKOU,
    
    /// <remarks/>
    epProlongationEZK,
    
    /// <remarks/>
    epProtocolCancel,
    
    /// <remarks/>
    epProtocolDeviation,
    
    /// <remarks/>
    epProtocolEF2020Final,
    
    /// <remarks/>
    epProtocolEF2020FinalPart,
    
    /// <remarks/>
    epProtocolEF2020SubmitOffers,
    
    /// <remarks/>
    epProtocolEOK1,
    
    /// <remarks/>
    epProtocolEOK2,
    
    /// <remarks/>
    epProtocolEOK2020Final,
    
    /// <remarks/>
    epProtocolEOK2020FinalPart,
    
    /// <remarks/>
    epProtocolEOK2020FirstSections,
    
    /// <remarks/>
    epProtocolEOK2020SecondSections,
    
    /// <remarks/>
    epProtocolEOK2020SecondSectionsPart,
    
    /// <remarks/>
    epProtocolEOK3,
    
    /// <remarks/>
    epProtocolEOKD1,
    
    /// <remarks/>
    epProtocolEOKD2,
    
    /// <remarks/>
    epProtocolEOKD3,
    
    /// <remarks/>
    epProtocolEOKD4,
    
    /// <remarks/>
    epProtocolEOKDSingleApp,
    
    /// <remarks/>
    epProtocolEOKDSinglePart,
    
    /// <remarks/>
    epProtocolEOKOU1,
    
    /// <remarks/>
    epProtocolEOKOU2,
    
    /// <remarks/>
    epProtocolEOKOU3,
    
    /// <remarks/>
    epProtocolEOKOUSingleApp,
    
    /// <remarks/>
    epProtocolEOKOUSinglePart,
    
    /// <remarks/>
    epProtocolEOKSingleApp,
    
    /// <remarks/>
    epProtocolEOKSinglePart,
    
    /// <remarks/>
    epProtocolEZK1,
    
    /// <remarks/>
    epProtocolEZK2,
    
    /// <remarks/>
    epProtocolEZK2020Final,
    
    /// <remarks/>
    epProtocolEZK2020FinalPart,
    
    /// <remarks/>
    epProtocolEZP1,
    
    /// <remarks/>
    epProtocolEZP1Extract,
    
    /// <remarks/>
    epProtocolEZP2,
    
    /// <remarks/>
    epProtocolEZT2020Final,
    
    /// <remarks/>
    epProtocolEZT2020FinalPart,
    
    /// <remarks/>
    epProtocolEvDevCancel,
    
    /// <remarks/>
    epProtocolEvasion,
    
    /// <remarks/>
    epmNoticeApplicationsAbsenceEZM,
    
    /// <remarks/>
    epmNotificationCancelEMZ,
    
    /// <remarks/>
    epmNotificationCancelFailureEMZ,
    
    /// <remarks/>
    epmNotificationEMZ,
    
    /// <remarks/>
    epmProtocolCancelEMZ,
    
    /// <remarks/>
    epmProtocolEMZFinal,
    
    /// <remarks/>
    epmProtocolEMZFinalPart,
    
    /// <remarks/>
    epmProtocolEvCancel,
    
    /// <remarks/>
    epmProtocolEvasion,
    
    /// <remarks/>
    eruzNsiContractorExcludeReasonList,
    
    /// <remarks/>
    eruzNsiContractorUserRightList,
    
    /// <remarks/>
    eventPlan,
    
    /// <remarks/>
    eventPlanSuspension,
    
    /// <remarks/>
    eventResult,
    
    /// <remarks/>
    eventResultCancel,
    
    /// <remarks/>
    fcsAddInfo,
    
    /// <remarks/>
    fcsAddInfoInvalid,
    
    /// <remarks/>
    fcsAuditResult,
    
    /// <remarks/>
    fcsClarification,
    
    /// <remarks/>
    fcsContractSign,
    
    /// <remarks/>
    fcsCustomerReportBigProjectMonitoring,
    
    /// <remarks/>
    fcsCustomerReportBigProjectMonitoringInvalid,
    
    /// <remarks/>
    fcsCustomerReportContractExecution,
    
    /// <remarks/>
    fcsCustomerReportContractExecutionInvalid,
    
    /// <remarks/>
    fcsCustomerReportRusProductsPurchasesVolume,
    
    /// <remarks/>
    fcsCustomerReportRusProductsPurchasesVolumeInvalid,
    
    /// <remarks/>
    fcsCustomerReportRusProductsWorksServicesVolume,
    
    /// <remarks/>
    fcsCustomerReportRusProductsWorksServicesVolumeInvalid,
    
    /// <remarks/>
    fcsCustomerReportSingleContractor,
    
    /// <remarks/>
    fcsCustomerReportSingleContractorInvalid,
    
    /// <remarks/>
    fcsCustomerReportSmallScaleBusiness,
    
    /// <remarks/>
    fcsCustomerReportSmallScaleBusinessInvalid,
    
    /// <remarks/>
    fcsNotification111,
    
    /// <remarks/>
    fcsNotificationCancel,
    
    /// <remarks/>
    fcsNotificationCancelFailure,
    
    /// <remarks/>
    fcsNotificationEF,
    
    /// <remarks/>
    fcsNotificationEP,
    
    /// <remarks/>
    fcsNotificationISM,
    
    /// <remarks/>
    fcsNotificationISO,
    
    /// <remarks/>
    fcsNotificationLotCancel,
    
    /// <remarks/>
    fcsNotificationLotChange,
    
    /// <remarks/>
    fcsNotificationOK,
    
    /// <remarks/>
    fcsNotificationOKD,
    
    /// <remarks/>
    fcsNotificationOKOU,
    
    /// <remarks/>
    fcsNotificationOrgChange,
    
    /// <remarks/>
    fcsNotificationPO,
    
    /// <remarks/>
    fcsNotificationZK,
    
    /// <remarks/>
    fcsNotificationZP,
    
    /// <remarks/>
    fcsNotificationZakA,
    
    /// <remarks/>
    fcsNotificationZakK,
    
    /// <remarks/>
    fcsNotificationZakKD,
    
    /// <remarks/>
    fcsNotificationZakKOU,
    
    /// <remarks/>
    fcsPlacementResult,
    
    /// <remarks/>
    fcsProposalsResult,
    
    /// <remarks/>
    fcsProtocolCancel,
    
    /// <remarks/>
    fcsProtocolDeviation,
    
    /// <remarks/>
    fcsProtocolEF1,
    
    /// <remarks/>
    fcsProtocolEF2,
    
    /// <remarks/>
    fcsProtocolEF3,
    
    /// <remarks/>
    fcsProtocolEFInvalidation,
    
    /// <remarks/>
    fcsProtocolEFSingleApp,
    
    /// <remarks/>
    fcsProtocolEFSinglePart,
    
    /// <remarks/>
    fcsProtocolEvasion,
    
    /// <remarks/>
    fcsProtocolOK1,
    
    /// <remarks/>
    fcsProtocolOK2,
    
    /// <remarks/>
    fcsProtocolOKD1,
    
    /// <remarks/>
    fcsProtocolOKD2,
    
    /// <remarks/>
    fcsProtocolOKD3,
    
    /// <remarks/>
    fcsProtocolOKD4,
    
    /// <remarks/>
    fcsProtocolOKD5,
    
    /// <remarks/>
    fcsProtocolOKDSingleApp,
    
    /// <remarks/>
    fcsProtocolOKOU1,
    
    /// <remarks/>
    fcsProtocolOKOU2,
    
    /// <remarks/>
    fcsProtocolOKOU3,
    
    /// <remarks/>
    fcsProtocolOKOUSingleApp,
    
    /// <remarks/>
    fcsProtocolOKSingleApp,
    
    /// <remarks/>
    fcsProtocolPO,
    
    /// <remarks/>
    fcsProtocolZK,
    
    /// <remarks/>
    fcsProtocolZKAfterProlong,
    
    /// <remarks/>
    fcsProtocolZKBI,
    
    /// <remarks/>
    fcsProtocolZP,
    
    /// <remarks/>
    fcsProtocolZPExtract,
    
    /// <remarks/>
    fcsProtocolZPFinal,
    
    /// <remarks/>
    fcsPurchaseApproval,
    
    /// <remarks/>
    fcsPurchaseDocument,
    
    /// <remarks/>
    fcsPurchaseDocumentCancel,
    
    /// <remarks/>
    fcsPurchaseProlongationOK,
    
    /// <remarks/>
    fcsPurchaseProlongationZK,
    
    /// <remarks/>
    fcsRegulationRules,
    
    /// <remarks/>
    fcsRegulationRulesInvalid,
    
    /// <remarks/>
    fcsRegulatoryLegalActInfo,
    
    /// <remarks/>
    fcsReportMeasureSuperAuthProc,
    
    /// <remarks/>
    fcsReportMeasureSuperInnerAuth,
    
    /// <remarks/>
    fcsRequestForQuotation,
    
    /// <remarks/>
    fcsRequestForQuotationCancel,
    
    /// <remarks/>
    fcsStandardContract,
    
    /// <remarks/>
    fcsStandardContractInvalid,
    
    /// <remarks/>
    fcs_notificationEFDateChange,
    
    /// <remarks/>
    notificationException,
    
    /// <remarks/>
    notificationRemoveDoc,
    
    /// <remarks/>
    nsiAbandonedReasonList,
    
    /// <remarks/>
    nsiAllList,
    
    /// <remarks/>
    nsiAppleadActionsList,
    
    /// <remarks/>
    nsiAuditActionSubjects,
    
    /// <remarks/>
    nsiBankGuaranteeRefusal223ReasonList,
    
    /// <remarks/>
    nsiBankGuaranteeRefusal615ReasonList,
    
    /// <remarks/>
    nsiBankGuaranteeRefusalReasonList,
    
    /// <remarks/>
    nsiBudgetList,
    
    /// <remarks/>
    nsiBusinessControls,
    
    /// <remarks/>
    nsiCalendarDayList,
    
    /// <remarks/>
    nsiChangePriceFoundations,
    
    /// <remarks/>
    nsiCharacteristicsFillingInstructionsList,
    
    /// <remarks/>
    nsiClosedEPCasesList,
    
    /// <remarks/>
    nsiClosedMethodsOfReason,
    
    /// <remarks/>
    nsiCommissionList,
    
    /// <remarks/>
    nsiCommissionRoleList,
    
    /// <remarks/>
    nsiCommonUnitsMeasurementList,
    
    /// <remarks/>
    nsiComplaintRefusalReasonList,
    
    /// <remarks/>
    nsiContractCurrencyCBRF,
    
    /// <remarks/>
    nsiContractExecutionDoc,
    
    /// <remarks/>
    nsiContractModificationReason,
    
    /// <remarks/>
    nsiContractOKOPFExtraBudget,
    
    /// <remarks/>
    nsiContractPenaltyReason,
    
    /// <remarks/>
    nsiContractPriceChangeReasonList,
    
    /// <remarks/>
    nsiContractRefusalReasonList,
    
    /// <remarks/>
    nsiContractReparationDoc,
    
    /// <remarks/>
    nsiContractSingleCustomerReasonList,
    
    /// <remarks/>
    nsiContractStructureChangeCauseLinkList,
    
    /// <remarks/>
    nsiContractTerminationReason,
    
    /// <remarks/>
    nsiControl99Subjects,
    
    /// <remarks/>
    nsiCurrencyList,
    
    /// <remarks/>
    nsiCurrencyRateList,
    
    /// <remarks/>
    nsiDeviationFactFoundationList,
    
    /// <remarks/>
    nsiDocRejectReasonList,
    
    /// <remarks/>
    nsiDocumentTypesList,
    
    /// <remarks/>
    nsiDrugChangeReasons,
    
    /// <remarks/>
    nsiDrugsOKEI,
    
    /// <remarks/>
    nsiEADocTypes,
    
    /// <remarks/>
    nsiEAESCountry,
    
    /// <remarks/>
    nsiEAESIndustrialGoodsList,
    
    /// <remarks/>
    nsiEAESSoftwaresList,
    
    /// <remarks/>
    nsiEATaxesList,
    
    /// <remarks/>
    nsiEMInfoList,
    
    /// <remarks/>
    nsiEPDocTypes,
    
    /// <remarks/>
    nsiETPs,
    
    /// <remarks/>
    nsiEvalCriterionList,
    
    /// <remarks/>
    nsiEvasDevFactFoundations,
    
    /// <remarks/>
    nsiFarmDrugInterchangeGroup,
    
    /// <remarks/>
    nsiFarmDrugPositionsTradeName,
    
    /// <remarks/>
    nsiFarmDrugsDictionary,
    
    /// <remarks/>
    nsiFarmDrugsDictionaryShort,
    
    /// <remarks/>
    nsiFarmMedicamentalFormList,
    
    /// <remarks/>
    nsiFineReasonsList,
    
    /// <remarks/>
    nsiGroupBuildList,
    
    /// <remarks/>
    nsiKBKBudgetList,
    
    /// <remarks/>
    nsiKLADRList,
    
    /// <remarks/>
    nsiKOKSList,
    
    /// <remarks/>
    nsiKOSGUList,
    
    /// <remarks/>
    nsiKRKSList,
    
    /// <remarks/>
    nsiKRLSList,
    
    /// <remarks/>
    nsiKTRUNotUsingReasons,
    
    /// <remarks/>
    nsiKTRUs,
    
    /// <remarks/>
    nsiKVRForGOZList,
    
    /// <remarks/>
    nsiKVRList,
    
    /// <remarks/>
    nsiLegalEntitiesKindsList,
    
    /// <remarks/>
    nsiManualClassifierList,
    
    /// <remarks/>
    nsiModifyReasonsOZ,
    
    /// <remarks/>
    nsiNKMIList,
    
    /// <remarks/>
    nsiNationalProjects,
    
    /// <remarks/>
    nsiOKDPGroupList,
    
    /// <remarks/>
    nsiOKEIList,
    
    /// <remarks/>
    nsiOKFSList,
    
    /// <remarks/>
    nsiOKOGUList,
    
    /// <remarks/>
    nsiOKOPFList,
    
    /// <remarks/>
    nsiOKPD2List,
    
    /// <remarks/>
    nsiOKPD2RequirementList,
    
    /// <remarks/>
    nsiOKPDList,
    
    /// <remarks/>
    nsiOKSMList,
    
    /// <remarks/>
    nsiOKTMOList,
    
    /// <remarks/>
    nsiOKTMOPPOList,
    
    /// <remarks/>
    nsiOKVED2List,
    
    /// <remarks/>
    nsiOKVEDList,
    
    /// <remarks/>
    nsiOffBudgetList,
    
    /// <remarks/>
    nsiOpenDataList,
    
    /// <remarks/>
    nsiOrderEvalIndicatorsList,
    
    /// <remarks/>
    nsiOrgTypeKVRLinkList,
    
    /// <remarks/>
    nsiOrganizationAuthoritiesList,
    
    /// <remarks/>
    nsiOrganizationExtractList,
    
    /// <remarks/>
    nsiOrganizationList,
    
    /// <remarks/>
    nsiOrganizationRightsList,
    
    /// <remarks/>
    nsiOrganizationShortList,
    
    /// <remarks/>
    nsiOrganizationTypesList,
    
    /// <remarks/>
    nsiPPRF1428Subjects,
    
    /// <remarks/>
    nsiParticipantExperiencesList,
    
    /// <remarks/>
    nsiPlacingWayList,
    
    /// <remarks/>
    nsiPlanPositionChangeReasonList,
    
    /// <remarks/>
    nsiPrefRateList,
    
    /// <remarks/>
    nsiPrescriptionList,
    
    /// <remarks/>
    nsiProductList,
    
    /// <remarks/>
    nsiPublicDiscussionDecisions,
    
    /// <remarks/>
    nsiPublicDiscussionQuestionnaries,
    
    /// <remarks/>
    nsiPurchaseDocumentTypesList,
    
    /// <remarks/>
    nsiPurchaseObjectCharsList,
    
    /// <remarks/>
    nsiPurchasePlanPositionChangeReasons,
    
    /// <remarks/>
    nsiPurchasePreferenceList,
    
    /// <remarks/>
    nsiPurchaseRejectReasonList,
    
    /// <remarks/>
    nsiQualPurchaseParticipantsList,
    
    /// <remarks/>
    nsiRFHardwaresList,
    
    /// <remarks/>
    nsiRFIndustrialGoodsList,
    
    /// <remarks/>
    nsiRFSoftwaresList,
    
    /// <remarks/>
    nsiRNPOthersList,
    
    /// <remarks/>
    nsiReceiptCodesList,
    
    /// <remarks/>
    nsiRightSideKTRUs,
    
    /// <remarks/>
    nsiRubricatorList,
    
    /// <remarks/>
    nsiSVRList,
    
    /// <remarks/>
    nsiSingleCustomerReasonsOZ,
    
    /// <remarks/>
    nsiSpecialPurchases,
    
    /// <remarks/>
    nsiSpecialPurchases2020,
    
    /// <remarks/>
    nsiSubjectOrgTypesList,
    
    /// <remarks/>
    nsiSubjectRFList,
    
    /// <remarks/>
    nsiSupplierStatusList,
    
    /// <remarks/>
    nsiTRUAdmissionNPAs,
    
    /// <remarks/>
    nsiTSCRemovingReasonsList,
    
    /// <remarks/>
    nsiTSTermsList,
    
    /// <remarks/>
    nsiTenderPlan2017ContractLifeCycleCases,
    
    /// <remarks/>
    nsiTenderPlan2017PositionChangeReasons,
    
    /// <remarks/>
    nsiTenderPlan2020PositionChangeReasons,
    
    /// <remarks/>
    nsiTenderPlanPurchaseGroups,
    
    /// <remarks/>
    nsiURDocTypesList,
    
    /// <remarks/>
    nsiUserList,
    
    /// <remarks/>
    nsiVATList,
    
    /// <remarks/>
    nsiWorldTimeZoneList,
    
    /// <remarks/>
    nsiWriteOffPenaltyReasonsList,
    
    /// <remarks/>
    parClaimsCorrespondenceNotice,
    
    /// <remarks/>
    parContractProcedureUnilateralRefusal,
    
    /// <remarks/>
    parContractProcedureUnilateralRefusalCancel,
    
    /// <remarks/>
    parElectronicComplaintAccept,
    
    /// <remarks/>
    parElectronicComplaintRefusal,
    
    /// <remarks/>
    pprf615ActCancel,
    
    /// <remarks/>
    pprf615ActDeviation,
    
    /// <remarks/>
    pprf615ActEvasion,
    
    /// <remarks/>
    pprf615Clarification,
    
    /// <remarks/>
    pprf615Contract,
    
    /// <remarks/>
    pprf615ContractDiscrepancyProtocol,
    
    /// <remarks/>
    pprf615ContractProcedure,
    
    /// <remarks/>
    pprf615ContractProcedureCancel,
    
    /// <remarks/>
    pprf615NotificationCancel,
    
    /// <remarks/>
    pprf615NotificationEF,
    
    /// <remarks/>
    pprf615NotificationPO,
    
    /// <remarks/>
    pprf615NsiExclusionReasons,
    
    /// <remarks/>
    pprf615NsiFundingSources,
    
    /// <remarks/>
    pprf615NsiPurchaseSubjects,
    
    /// <remarks/>
    pprf615NsiTerminationGrounds,
    
    /// <remarks/>
    pprf615NsiTerminationReasonProductList,
    
    /// <remarks/>
    pprf615NsiTerminationReasons,
    
    /// <remarks/>
    pprf615NsiWorkTypes,
    
    /// <remarks/>
    pprf615ProtocolCancel,
    
    /// <remarks/>
    pprf615ProtocolEF1,
    
    /// <remarks/>
    pprf615ProtocolEF2,
    
    /// <remarks/>
    pprf615ProtocolPO,
    
    /// <remarks/>
    pprf615QualifiedContractor,
    
    /// <remarks/>
    pprf615QualifiedContractorExclude,
    
    /// <remarks/>
    pprf615QualifiedContractorExcludeCancel,
    
    /// <remarks/>
    pprf615UnfairContractor,
    
    /// <remarks/>
    pprf615UnfairContractor2022,
    
    /// <remarks/>
    pprf615UnfairContractor2022Exclude,
    
    /// <remarks/>
    pprf615timeEF,
    
    /// <remarks/>
    publicDiscussionAnswer,
    
    /// <remarks/>
    publicDiscussionComment,
    
    /// <remarks/>
    publicDiscussionForm,
    
    /// <remarks/>
    publicDiscussionLargePurchase2016,
    
    /// <remarks/>
    publicDiscussionLargePurchasePhase1,
    
    /// <remarks/>
    publicDiscussionLargePurchasePhase2,
    
    /// <remarks/>
    publicDiscussionPhase1Suspension,
    
    /// <remarks/>
    publicDiscussionPhase2Suspension,
    
    /// <remarks/>
    publicDiscussionSuspension2016,
    
    /// <remarks/>
    purchasePlan,
    
    /// <remarks/>
    purchasePlanExecution,
    
    /// <remarks/>
    receivedPackageList,
    
    /// <remarks/>
    repAutoNotPassProtocol,
    
    /// <remarks/>
    repAutoTestNotice,
    
    /// <remarks/>
    repOnlySupplier,
    
    /// <remarks/>
    sentPackageList,
    
    /// <remarks/>
    signingResultNotice,
    
    /// <remarks/>
    sketchPlan,
    
    /// <remarks/>
    sketchPlanExecution,
    
    /// <remarks/>
    summaryDocEA,
    
    /// <remarks/>
    tenderPlan,
    
    /// <remarks/>
    tenderPlan2017,
    
    /// <remarks/>
    tenderPlan2020,
    
    /// <remarks/>
    tenderPlanCancel,
    
    /// <remarks/>
    tenderPlanUnstructured,
    
    /// <remarks/>
    tenderSuspension,
    
    /// <remarks/>
    unfairSupplier,
    
    /// <remarks/>
    unfairSupplier2022,
    
    /// <remarks/>
    unfairSupplier2022Exclude,
    
    /// <remarks/>
    unfairSupplierIKZ,
    
    /// <remarks/>
    unplannedCheck,
    
    /// <remarks/>
    unplannedCheckCancel,
    
    /// <remarks/>
    unplannedCheckTenderSusp,
    
    /// <remarks/>
    unplannedEvenSuspension,
    
    /// <remarks/>
    unplannedEvent,
    
    /// <remarks/>
    unplannedEventCancel,
    
    /// <remarks/>
    unplannedEventSuspension,
    
    /// <remarks/>
    zfcs_nsiControlObjectsTypeList,
}
}
