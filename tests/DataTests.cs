/*
 * Checks that Data round-trips the shop list and that CheckChallenge adds progress to the current
 * challenge and moves on once a target is met. Challenges are saved as '/'-separated entries of
 * four '*'-separated numbers.
 */
using UnityEngine;
using Xunit;

public class DataTests : EngineTest
{
    [Fact]
    public void ShopListIsEightZerosUntilSavedThenReadsBack()
    {
        Assert.Equal(new int[8], Data.ReadData(Data._LinkShopDiamons));
        Data.saveToFile(Data._LinkShopDiamons, 8);
        Assert.Equal("0*0*0*0*0*0*0*0", ReadWriteFileText.GetStringFromPrefab(Data._LinkShopDiamons));
        int[] owned = { 1, 0, 0, 1, 0, 0, 0, 1 };
        Data.SaveData(Data._LinkShopDiamons, owned);
        Assert.Equal(owned, Data.ReadData(Data._LinkShopDiamons));
    }

    /// <summary>
    /// Steps one frame so the new component has run before the test calls it.
    /// </summary>
    static CheckChallenge Started()
    {
        CheckChallenge check = new GameObject("CheckChallenge").AddComponent<CheckChallenge>();
        Engine.Step();
        return check;
    }

    [Fact]
    public void ChallengeProgressIsKeptAndADoneOneGivesWayToTheNext()
    {
        CheckChallenge check = Started();
        Assert.Equal(1, check.GetMode());
        // The 3 goes to the third field of the first entry, here 3 of 5. The next instance adds 2
        // to reach 5, and the mode becomes the second entry's first number, 0.
        check.SaveTxt(3);
        Assert.Equal("1*0*3*5/0*0*0*5/1*0*0*10/0*0*0*10/1*0*0*20/0*0*0*15/1*0*0*30/0*0*0*20",
            ReadWriteFileText.GetStringFromPrefab(Data._LinkChallenges));
        check = Started();
        check.SaveTxt(2);
        Assert.Equal(0, check.GetMode());
    }

    [Fact]
    public void AfterTheLastChallengeTheModeIsMinusOne()
    {
        // The first entry is done and the second is at 14 of 15. Adding 1 reaches 15 and sets its
        // second field to 1, and with no entry left GetMode gives -1.
        Data.SaveData(Data._LinkChallenges, "1*1*5*5/0*0*14*15");
        CheckChallenge check = Started();
        Assert.Equal(0, check.GetMode());
        check.SaveTxt(1);
        Assert.Equal(-1, check.GetMode());
        Assert.Equal("1*1*5*5/0*1*15*15", ReadWriteFileText.GetStringFromPrefab(Data._LinkChallenges));
    }
}
