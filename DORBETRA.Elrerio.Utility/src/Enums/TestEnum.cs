namespace DORBETRA.Elrerio.Utility.Enums
{
    /// <summary>
    /// Tests of the platform; the names are the abbreviations stored with each test.
    /// </summary>
    public enum TestEnum
    {
        P1 = 1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16, PIA,
        Cleaver, BigFive, EQi, MultiFactorial, KuderBeta, Sixteen, KuderRVP, Cattell, DISC,
        KuderRVPFemale, KuderBetaMale, KuderBetaFemale, NowackiQ, McQuarrie, EQIBar, Behaviors,
        Raven, BARSIT, EIC, ETS, EXE12, BTS, EPI, IMGNS, MSP,
        Panorama, CondicionesSocioAmbientales, Biografico, MenteAbierta
    }
}
