using Xunit;

[Collection("game")]
public class LoginTests
{
    readonly GameSession session;

    public LoginTests(GameSession session)
    {
        this.session = session;
    }

    [Fact]
    public void GuestLoginLoadsTheAquariumWithTheServersBalance()
    {
        Assert.True(AquariumMainGame.Instance.SceneLoadComplete);
        Assert.False(string.IsNullOrEmpty(MessageSender.Token));
        Assert.Equal(1000, session.LoginGold);
    }
}
