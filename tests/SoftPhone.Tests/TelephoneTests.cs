/*
 * Checks how frmTelephone.CountStars turns a call-quality score into stars: 4 gives 5, 3.7 gives
 * 4, 0 gives 1, and a negative score gives 0.
 */
using SoftPhone.Formularios;
using Xunit;

namespace SoftPhone.Tests
{
    public class TelephoneTests
    {
        [Fact]
        public void CallQualityMapsToStarBands()
        {
            using (var telephone = new frmTelephone())
            {
                Assert.Equal(5, telephone.CountStars(4f));
                Assert.Equal(4, telephone.CountStars(3.7f));
                Assert.Equal(1, telephone.CountStars(0f));
                Assert.Equal(0, telephone.CountStars(-1f));
            }
        }
    }
}
