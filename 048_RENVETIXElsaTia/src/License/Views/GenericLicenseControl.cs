/*
 * Provides a lookless control whose theme style, keyed by its own type, lays out a license screen.
 * The screen has an icon, a title, a subtitle, arbitrary content, an avatar and up to three
 * buttons, each given as text and a command. Callers fill in the dependency properties. The
 * control adds only one behavior of its own: a command that passes the control to the shared
 * DownloadSupportInformation routine, offered when ShowDownloadSupport is set.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Markup;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.License.ViewModels;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.License.Views;

/// <summary>
/// With these attributes, a child element written inside the control in XAML becomes its Content.
/// </summary>
[DefaultProperty("Content")]
[ContentProperty("Content")]
public class GenericLicenseControl : Control
{
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(nameof(Icon), typeof(ImageSource), typeof(GenericLicenseControl), new PropertyMetadata(null));
    /// <summary>
    /// Text properties default to UiString.Null rather than a null reference.
    /// </summary>
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title), typeof(UiString), typeof(GenericLicenseControl), new PropertyMetadata(UiString.Null));
    public static readonly DependencyProperty SubTitleProperty = DependencyProperty.Register(nameof(SubTitle), typeof(UiString), typeof(GenericLicenseControl), new PropertyMetadata(UiString.Null));
    public static readonly DependencyProperty Button1TextProperty = DependencyProperty.Register(nameof(Button1Text), typeof(UiString), typeof(GenericLicenseControl), new PropertyMetadata(UiString.Null));
    /// <summary>
    /// By default the first button is not the default button, so Enter does not trigger it unless
    /// this is set.
    /// </summary>
    public static readonly DependencyProperty IsButton1DefaultProperty = DependencyProperty.Register(nameof(IsButton1Default), typeof(bool), typeof(GenericLicenseControl), new PropertyMetadata(false));
    /// <summary>
    /// Button commands default to null. What an unset button shows or does depends on the style.
    /// </summary>
    public static readonly DependencyProperty Button1CommandProperty = DependencyProperty.Register(nameof(Button1Command), typeof(ICommand), typeof(GenericLicenseControl), new PropertyMetadata(null));
    public static readonly DependencyProperty Button2TextProperty = DependencyProperty.Register(nameof(Button2Text), typeof(UiString), typeof(GenericLicenseControl), new PropertyMetadata(UiString.Null));
    public static readonly DependencyProperty Button2CommandProperty = DependencyProperty.Register(nameof(Button2Command), typeof(ICommand), typeof(GenericLicenseControl), new PropertyMetadata(null));
    public static readonly DependencyProperty Button3TextProperty = DependencyProperty.Register(nameof(Button3Text), typeof(UiString), typeof(GenericLicenseControl), new PropertyMetadata(UiString.Null));
    public static readonly DependencyProperty Button3CommandProperty = DependencyProperty.Register(nameof(Button3Command), typeof(ICommand), typeof(GenericLicenseControl), new PropertyMetadata(null));
    public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(nameof(Content), typeof(object), typeof(GenericLicenseControl), new PropertyMetadata(null));
    /// <summary>
    /// The avatar view model is optional and null by default.
    /// </summary>
    public static readonly DependencyProperty AvatarProperty = DependencyProperty.Register(nameof(Avatar), typeof(IAvatarViewModel), typeof(GenericLicenseControl), new PropertyMetadata(null));
    /// <summary>
    /// This is off by default. It has to be set explicitly before the download-support option is
    /// offered.
    /// </summary>
    public static readonly DependencyProperty ShowDownloadSupportProperty = DependencyProperty.Register(nameof(ShowDownloadSupport), typeof(bool), typeof(GenericLicenseControl), new PropertyMetadata(false));

    static GenericLicenseControl()
    {
        // This points WPF to the theme style keyed by GenericLicenseControl, which supplies the
        // visual template.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(GenericLicenseControl), new FrameworkPropertyMetadata(typeof(GenericLicenseControl)));
    }

    public GenericLicenseControl()
    {
        // The command is created once per instance and cannot be replaced, unlike the button
        // commands.
        DownloadSupportInformationCommand = new GenericCommand(DownloadSupportInformation_Execute);
    }

    public ImageSource Icon
    {
        get { return (ImageSource)GetValue(IconProperty); }
        set { SetValue(IconProperty, value); }
    }

    public UiString Title
    {
        get { return (UiString)GetValue(TitleProperty); }
        set { SetValue(TitleProperty, value); }
    }

    public UiString SubTitle
    {
        get { return (UiString)GetValue(SubTitleProperty); }
        set { SetValue(SubTitleProperty, value); }
    }

    public UiString Button1Text
    {
        get { return (UiString)GetValue(Button1TextProperty); }
        set { SetValue(Button1TextProperty, value); }
    }

    public ICommand Button1Command
    {
        get { return (ICommand)GetValue(Button1CommandProperty); }
        set { SetValue(Button1CommandProperty, value); }
    }

    public bool IsButton1Default
    {
        get { return (bool)GetValue(IsButton1DefaultProperty); }
        set { SetValue(IsButton1DefaultProperty, value); }
    }

    public UiString Button2Text
    {
        get { return (UiString)GetValue(Button2TextProperty); }
        set { SetValue(Button2TextProperty, value); }
    }

    public ICommand Button2Command
    {
        get { return (ICommand)GetValue(Button2CommandProperty); }
        set { SetValue(Button2CommandProperty, value); }
    }

    public UiString Button3Text
    {
        get { return (UiString)GetValue(Button3TextProperty); }
        set { SetValue(Button3TextProperty, value); }
    }

    public ICommand Button3Command
    {
        get { return (ICommand)GetValue(Button3CommandProperty); }
        set { SetValue(Button3CommandProperty, value); }
    }

    public object Content
    {
        get { return GetValue(ContentProperty); }
        set { SetValue(ContentProperty, value); }
    }

    public IAvatarViewModel Avatar
    {
        get { return (IAvatarViewModel)GetValue(AvatarProperty); }
        set { SetValue(AvatarProperty, value); }
    }

    public bool ShowDownloadSupport
    {
        get { return (bool)GetValue(ShowDownloadSupportProperty); }
        set { SetValue(ShowDownloadSupportProperty, value); }
    }

    /// <summary>
    /// This is a plain get-only property rather than a dependency property, so bindings read the
    /// one instance set in the constructor.
    /// </summary>
    public ICommand DownloadSupportInformationCommand { get; }

    #region Event Handlers

    private void DownloadSupportInformation_Execute()
    {
        // The control passes itself to the static helper.
        LicensingUserInterface.DownloadSupportInformation(this);
    }

    #endregion
}
