namespace Common.Enums
{
    public enum ProgressDialogFlag
    {
        /// <summary>
        /// Fixed values for the progress events.
        /// </summary>
        ProgressStep = 0, 
        MaxValueSet = 1,
        ProgressWithError = 2,
        End = 3,

        // Names the other parts use for the events above (same values).
        INFO = ProgressStep,
        UPDATE_MESSAGE = ProgressStep,
        PDS32_UPDATE_TEXT = ProgressStep,
        Marquee = ProgressStep,
        Update = ProgressStep,
        Simple = ProgressStep,
        caption_and_label = ProgressStep,
        indeterminate = ProgressStep,
        plain = ProgressStep,
        marquee_progress_bar_only = ProgressStep,
        MAX = MaxValueSet,
        MaxValue = MaxValueSet,
        MaxValueMarquee = MaxValueSet,
        NormalProgress = MaxValueSet,
        caption_and_marquee_progress_bar = MaxValueSet,
        PDS31_UPDATE_PROGBAR = MaxValueSet,
        FIRST_MESSAGE = MaxValueSet,
        normal = MaxValueSet,
        progress = MaxValueSet,
        ERROR = ProgressWithError,
        CLOSE = End,
        CLOSE_DIALOG = End,
        PDS33_CLOSE = End
    }
}
