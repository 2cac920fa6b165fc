/*
 * Builds the sign-up page in code: a form bound to view-model properties, plus an
 * email-verification overlay shown when EmailInfo.DoesEmailNeedVerification is true.
 */
using LocalizationResourceManager.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using LanvaNix._Common;
using LanvaNix._Common.Cells.Components;
using LanvaNix._Common.Components;
using EntryCell = LanvaNix._Common.Cells.EntryCell;


namespace LanvaNix.Features;

public partial class CreateAccountPage : MauiContentPage<CreateAccountViewModel>
{
    /// <summary>
    /// The verification grid is added last and spans both rows, so when visible it covers the form.
    /// </summary>
    private void InitializeComponent()
    {
        Title = "CreateAccountPage";
        this.SetAppThemeColor(BackgroundColorProperty, GetColor("White"), GetColor("BackgroundDark"));
        Shell.SetNavBarIsVisible(this, false);

        var grid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(new GridLength(41)),
                new RowDefinition(GridLength.Star)
            }, 
        };

        var sEHeaderImageBar = new HeaderImageBar();
        Grid.SetRow(sEHeaderImageBar, 0);

        grid.Children.Add(sEHeaderImageBar);

        var backButton = new BackButtonComponent
        {

            Margin = new Thickness(-14, 0),
            Padding = 10,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center
        };

        grid.Add(backButton);

        var scrollView = new ScrollView
        {
            Margin = new Thickness(0, 16),
            VerticalScrollBarVisibility = ScrollBarVisibility.Never
        };
        Grid.SetRow(scrollView, 1);

        var contentStack = new VerticalStackLayout { Spacing = 8 };

        var createAccountLabel = new Label
            {
                Style = (Style)Application.Current.Resources["Title3Bold"]
            };
        createAccountLabel.SetBinding(Label.TextProperty, Translate("LetsCreateAccount"));
        contentStack.Add(createAccountLabel);

        var emailStack = new HorizontalStackLayout { Spacing = 10 };

        var emailTitleLabel = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            Style = (Style)Application.Current.Resources["CalloutRegular"]

        };

        var emailTitleBinding = new Binding("EmailInfo.Email");

        emailTitleLabel.SetBinding(Label.TextProperty, emailTitleBinding);
        emailStack.Add(emailTitleLabel);


        var notYouLabel = new Label
        {
            Style = (Style)Application.Current.Resources["FootnoteRegular"],
            VerticalOptions = LayoutOptions.Center
        };
        notYouLabel.SetBinding(Label.TextProperty, Translate("NotYou"));
        notYouLabel.SetAppThemeColor(Label.TextColorProperty, GetColor("TextLinkLight"), GetColor("TextLinkDark"));

        var tapGestureRecognizer = new TapGestureRecognizer();
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("NavigateToBackCommand")
        {
            Mode = BindingMode.OneTime,
        });

        notYouLabel.GestureRecognizers.Add(tapGestureRecognizer);

        emailStack.Add(notYouLabel);
        contentStack.Add(emailStack);

        var firstNameEntryBinding = new Binding("FirstNameEC");

        var firstnameEntryCell = new EntryCell();
        firstnameEntryCell.SetBinding(BindingContextProperty, firstNameEntryBinding);
        contentStack.Add(firstnameEntryCell);

        var lastNameEntryBinding = new Binding("LastNameEC");

        var lastnameEntryCell = new EntryCell();
        lastnameEntryCell.SetBinding(BindingContextProperty, lastNameEntryBinding);
        contentStack.Add(lastnameEntryCell);

        var passwordEntryBinding = new Binding("PasswordEC");

        var passwordEntryCell = new EntryCell();
        passwordEntryCell.SetBinding(BindingContextProperty, passwordEntryBinding);
        contentStack.Add(passwordEntryCell);

        var passwordRequirementLabel = new Label
            {
                Style = (Style)Application.Current.Resources["FootnoteRegularSecondaryColor"],
                VerticalOptions = LayoutOptions.Center,
            };
        passwordRequirementLabel.SetBinding(Label.TextProperty, Translate("PasswordRequirementMessage"));
        contentStack.Add(passwordRequirementLabel);

        var datePicker = new DatePickerComponent
        {
            Margin = new Thickness(-16,0,-16,-10)
        };

        var datePickerBinding = new Binding("AgePicker");

        datePicker.SetBinding(BindableObject.BindingContextProperty, datePickerBinding);
        contentStack.Add(datePicker);


        var dobErrorLabel = new Label();

        var dobErrorLabelBinding = new Binding("DobErrorMessage");

        dobErrorLabel.SetBinding(Label.TextProperty, dobErrorLabelBinding);
            dobErrorLabel.Style = (Style)Application.Current.Resources["FootnoteRegularSecondaryColor"];
        dobErrorLabel.TextColor = GetColor("Red500");
        contentStack.Add(dobErrorLabel);

        var resendStack = new VerticalStackLayout
        {
            Margin = new Thickness(16, 10, 16, 10),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
        };

        var termsLabel = new Label
            {
                Style = (Style)Application.Current.Resources["FootnoteRegularSecondaryColor"],

                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
        termsLabel.SetBinding(Label.TextProperty, Translate("CreateAccountTermsAgreementMessage"));

        resendStack.Add(termsLabel);

        var tearmsOfUseLabel = new Label
        {
            Style = (Style)Application.Current.Resources["FootnoteRegular"],
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Center
        };
        tearmsOfUseLabel.SetBinding(Label.TextProperty, Translate("TermsOfUse"));
        tearmsOfUseLabel.SetAppThemeColor(Label.TextColorProperty, GetColor("TextLinkLight"), GetColor("TextLinkDark"));

        var tearmsOfUseClickedCommand = new TapGestureRecognizer();
        tearmsOfUseClickedCommand.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("TearmsOfUserClickedCommand")
        {
            Mode = BindingMode.OneTime,
        });


        tearmsOfUseLabel.GestureRecognizers.Add(tearmsOfUseClickedCommand);
        resendStack.Add(tearmsOfUseLabel);

        contentStack.Add(resendStack);

        var createAccountButton = new Button();
        createAccountButton.SetBinding(Button.TextProperty, Translate("CreateAccount"));

        createAccountButton.SetBinding(Button.CommandProperty, new Binding("CreateAccountButtonClickedCommand"));
        contentStack.Add(createAccountButton);

        scrollView.Content = contentStack;
        grid.Add(scrollView);

        var verifyStack = new Grid
        {
            Margin = new Thickness(-16),
            Padding = new Thickness(16),
        };
        verifyStack.SetBinding(IsVisibleProperty, new Binding("EmailInfo.DoesEmailNeedVerification")
        {
            Mode = BindingMode.OneWay
        });
        Grid.SetRowSpan(verifyStack, 2);
        verifyStack.SetAppThemeColor(BackgroundColorProperty, GetColor("White"), GetColor("BackgroundDark"));

        var verfiyStackContentContainer = new VerticalStackLayout
        {

            Spacing = 16,
            VerticalOptions = LayoutOptions.Start,
            Margin = new Thickness(0, 60, 0, 0),
        };

        var verifyCodeLogo = new Image
        {
            HeightRequest = 120,
            WidthRequest = 120,
            Margin = new Thickness(0, -30, 0, 0),
            HorizontalOptions = LayoutOptions.Center,
        };
        verifyCodeLogo.SetBinding(Image.SourceProperty, new Binding("ImageResourceManager.TeamMessages")
        {
            Mode = BindingMode.OneTime
        });
        verfiyStackContentContainer.Add(verifyCodeLogo);

        var verifyEmailLabel = new Label
            {
           Style = (Style)Application.Current.Resources["Title3Bold"]
             };
        verifyEmailLabel.SetBinding(Label.TextProperty, Translate("VerifyYourEmail"));
        verifyEmailLabel.SetAppThemeColor(Label.TextColorProperty, GetColor("PrimaryLight"), GetColor("PrimaryDark"));
        verfiyStackContentContainer.Add(verifyEmailLabel);

        var verifyStackContentLabel1 = new Label
        {
            HorizontalTextAlignment = TextAlignment.Start
        };

        verifyStackContentLabel1.SetBinding(Label.TextProperty, Translate("CreateAccountEmailMessage1"));
        verfiyStackContentContainer.Add(verifyStackContentLabel1);

        var verifyStackContentLabel2 = new Label
        {
            HorizontalTextAlignment = TextAlignment.Start
        };

        var emailMEssageBinding = new Binding("EmailInfo.Email");

        verifyStackContentLabel2.SetBinding(Label.TextProperty, emailMEssageBinding);
        verifyStackContentLabel2.Style = (Style)Application.Current.Resources["RegularLabelBold"];
        verfiyStackContentContainer.Add(verifyStackContentLabel2);

        var verifyStackContentLabel3 = new Label
        {
            HorizontalTextAlignment = TextAlignment.Start
        };

        verifyStackContentLabel3.SetBinding(Label.TextProperty, Translate("CreateAccountEmailMessage2"));
        verfiyStackContentContainer.Add(verifyStackContentLabel3);

        var openEmailAppButton = new Button
        {
            IsVisible = false,
        };
        openEmailAppButton.SetBinding(Button.TextProperty, Translate("TakeMetoMyEmailApp"));

        var openEmailAppCommand = new Binding("OpenEmailAppCommand")
        {
            Mode = BindingMode.OneTime
        };

        openEmailAppButton.SetBinding(Button.CommandProperty, openEmailAppCommand);
        verfiyStackContentContainer.Add(openEmailAppButton);

        var backToSignInButton = new Button
        {
                BorderWidth = 1,
                BackgroundColor = Colors.Transparent
            };

        var backToTheLoginCommand = new Binding("NavigateToBackCommand")
        {
            Mode = BindingMode.OneTime
        };

        backToSignInButton.SetBinding(Button.TextProperty, Translate("BacktoSignIn"));
        backToSignInButton.SetBinding(Button.CommandProperty, backToTheLoginCommand);
        backToSignInButton.SetAppThemeColor(Button.TextColorProperty, GetColor("PrimaryLight"), GetColor("PrimaryDark"));
        backToSignInButton.SetAppThemeColor(Button.BorderColorProperty, GetColor("PrimaryLight"), GetColor("PrimaryDark"));
        verfiyStackContentContainer.Add(backToSignInButton);

        verifyStack.Add(verfiyStackContentContainer);
        grid.Add(verifyStack);

        Content = grid;
    }

    /// <summary>
    /// Binds to the localization manager's indexer by key, so the text follows its value.
    /// </summary>
    private static Binding Translate(string key) =>
        new Binding($"[{key}]", BindingMode.OneWay, source: LocalizationResourceManager.Maui.LocalizationResourceManager.Instance);

    private static Color GetColor(string key) => (Color)Application.Current.Resources[key];
}
