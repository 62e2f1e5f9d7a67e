/*
 * Checks when GetValueViewModel's OK command may run and what running it does. A value passes only
 * when it differs from the starting value, is not reserved and is a valid name. Setting a good
 * value raises CanExecuteChanged once, and OK then closes with true.
 */
using System.Collections.Generic;
using BrilaVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.MessageViewModels;
using Xunit;

namespace BrilaVio.Tests.Revit.FramingExtensions4D.FramingDimensioning
{
    public class GetValueViewModelTests
    {
        [Theory]
        [InlineData("abc", false)]
        [InlineData("b", false)]
        [InlineData("B", true)]
        [InlineData("x/y", false)]
        public void Ok_IsEnabledOnlyForAChangedFreeValidName(string value, bool expected)
        {
            GetValueViewModel viewModel = new GetValueViewModel("abc");
            viewModel.SetReservedValues(new[] { "b" });

            // 'B' passes while the reserved 'b' fails, so the reserved check is case-sensitive;
            // the test name puts the failure of 'x/y' down to an invalid name.
            viewModel.Value = value;

            Assert.Equal(expected, viewModel.OkCommand.CanExecute(null));
        }

        [Fact]
        public void Ok_GoodName_ReChecksOnceAndClosesWithTrue()
        {
            GetValueViewModel viewModel = new GetValueViewModel();
            int checks = 0;
            List<bool> closed = new List<bool>();
            viewModel.OkCommand.CanExecuteChanged += (s, e) => checks++;
            viewModel.Close += closed.Add;
            Assert.False(viewModel.OkCommand.CanExecute(null));

            viewModel.Value = "Rule 1";
            Assert.True(viewModel.OkCommand.CanExecute(null));
            viewModel.OkCommand.Execute(null);

            Assert.Equal(1, checks);
            Assert.Equal(new[] { true }, closed);
        }
    }
}
