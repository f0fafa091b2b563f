/*
 * Checks the consent popup a new Menu shows and how its buttons record the answer, start the ads
 * with it and open the policy page.
 */
using MobileAds;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void FirstStartShowsThePopupAndStartsNoAds()
    {
        Menu menu = new Menu();

        // After the reset empties PlayerPrefs, no answer is recorded, so the popup shows and no
        // ads start.
        Assert.True(menu.popup.activeSelf);
        Assert.Null(AdNetwork.last);
    }

    [Theory]
    [InlineData(true, GDPRConsent.Accept)]
    [InlineData(false, GDPRConsent.Deny)]
    public void AnswerIsRecordedAndStartsTheAds(bool yes, GDPRConsent consent)
    {
        Menu menu = new Menu();

        if (yes)
        {
            menu.gdpr.yesbutton();
        }
        else
        {
            menu.gdpr.nobutton();
        }

        Assert.Equal(consent, AdNetwork.last.consent);
        Assert.False(menu.popup.activeSelf);
    }

    [Fact]
    public void LaterStartHidesThePopupAndStartsTheAdsWithTheRecordedAnswer()
    {
        new Menu().gdpr.nobutton();
        // The answer persists across menus; clearing AdNetwork.last proves the later Menu starts
        // the ads itself.
        AdNetwork.last = null;

        Menu later = new Menu();

        Assert.False(later.popup.activeSelf);
        Assert.Equal(GDPRConsent.Deny, AdNetwork.last.consent);
    }

    [Fact]
    public void PrivacyPolicyOpensThePolicyUrl()
    {
        new Menu().gdpr.privatepolicy();

        Assert.Equal("https://privacy.example/policy/home", Application.openedURL);
    }
}
