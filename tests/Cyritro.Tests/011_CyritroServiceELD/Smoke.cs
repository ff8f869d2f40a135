using Xunit;
namespace Cyritro.Tests { public class Smoke { [Fact] public void Runs() { Assert.True(true); } } }
