using Xunit;
public class X { [Fact] public void A() { Assert.True(true); } }
