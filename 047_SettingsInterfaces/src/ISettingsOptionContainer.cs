/*
 * Joins options for general appearance, toolbars, the filter, statistics, estimate numbers and the
 * exit prompt with the print and auto-hide message contracts. One object therefore answers for all
 * three interfaces, and ICommonSettingsList exposes it as SettingsOptions. All members are
 * read-only option objects, so settings change only through each option's Value.
 */
using System;

namespace SettingsInterfaces
{
    public interface ISettingsOptionContainer : IOptionContainer, IPrintSettingsOptionContainer, IAutoHideMessageSettingsOptionContainer
    {
        IOption<string> CurrentTheme { get; }

        IOption<string> CurrentTablesTheme { get; }

        IOption<string> CurrentFont { get; }

        IOption<bool> ShowToolBarButtonsDescription { get; }

        IOption<bool> ShowBottomToolBarButtonsDescription { get; }

        IOption<bool> ShowConvertedEstimateTab { get; }

        IOption<bool> InvertMainResourcesColor { get; }

        IOption<bool> UseClassicToggleSwitch { get; }

        IOption<bool> UseSingleLineToolBarsInLocalEstimate { get; }

        IOption<bool> IsFilterToolBarOpened { get; }

        IOption<bool> IsFilterAutoSearch { get; }

        IOption<bool> CanSendAnonymousStatistic { get; }

        IOption<bool> CanSendAnonymousFullStatistic { get; }

        IOption<DateTime> LastFullSend { get; }

        IOption<bool> ShowEstimateNumber { get; }

        IOption<bool> AskBewforeExit { get; }

        IOption<bool> ShowToolTips { get; }
    }
}
