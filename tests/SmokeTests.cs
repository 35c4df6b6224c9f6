using Xunit;
public class SmokeTests { [Fact] public void Runs() { Assert.Equal(0, new MeterIO.CMeterIO().getDefaultState(0)); } }
