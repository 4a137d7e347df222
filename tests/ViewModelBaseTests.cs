/*
 * Checks that ViewModelBase raises PropertyChanged with the name of the property whose setter
 * called OnPropertyChanged. It also checks that the MemberInfoGetting helpers read a member's name
 * from a lambda.
 */
using IXVEVO.SCCM.Asset.ViewModel;
using Xunit;

namespace IXVEVO.SCCM.Asset.Tests
{
    public class ViewModelBaseTests
    {
        class Sample : ViewModelBase
        {
            private string _Name;
            public string Name
            {
                get { return _Name; }
                // OnPropertyChanged gets no argument here, so the test relies on the calling
                // member's name being filled in for it.
                set { _Name = value; OnPropertyChanged(); }
            }
        }

        [Fact]
        public void PropertyChangedCarriesTheCallingMembersName()
        {
            var sample = new Sample();
            string changed = null;
            sample.PropertyChanged += (s, e) => changed = e.PropertyName;

            sample.Name = "new";

            Assert.Equal("Name", changed);
        }

        [Fact]
        public void MemberInfoGettingReturnsTheMembersName()
        {
            var sample = new Sample();

            Assert.Equal("Name", ViewModelBase.MemberInfoGetting.GetMemberName(() => sample.Name));
            Assert.Equal("Name", ViewModelBase.MemberInfoGetting.GetPropertyName(() => sample.Name));
        }
    }
}
