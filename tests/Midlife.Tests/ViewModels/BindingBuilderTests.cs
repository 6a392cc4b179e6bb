using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Mvx;
using Midlife.Tests.App;
using Xunit;

namespace Midlife.Tests.ViewModels
{
    [Collection(AppCollection.Name)]
    public class BindingBuilderTests
    {
        private sealed class GreetingViewModel : BaseViewModel
        {
            private string _greeting;

            public string Greeting
            {
                get => _greeting;
                set => SetProperty(ref _greeting, value);
            }
        }

        /// <summary>A control with a text, bound as the Android parts bind a TextView.</summary>
        private sealed class Label
        {
            public string Text { get; set; }
        }

        private sealed class Unbindable
        {
        }

        private sealed class LabelBindingFunctionBuilder : IBindingFunctionBuilder<Label>
        {
            public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<Label, TBindTo> request)
                where TBindTo : class
            {
                var body = request.BindToExpression.Body is UnaryExpression unary ? unary.Operand : request.BindToExpression.Body;
                var property = (PropertyInfo)((MemberExpression)body).Member;
                return new List<Func<IBinder, IDisposable>>
                {
                    binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                    {
                        SourceObject = request.BindTo,
                        SourcePropertyInfo = property,
                        Action = value => request.UIControl.Text = (string)value
                    })
                };
            }
        }

        private static IBindingBuilder CreateBindingBuilder(ViewModelTestHost host)
        {
            host.Resolve<IAppContainer>().RegisterInstance<IBindingFunctionBuilder<Label>>(new LabelBindingFunctionBuilder());
            var builder = host.Resolve<IBindingBuilder>();
            builder.SetBinder(host.Resolve<IBinder>());
            return builder;
        }

        [Fact]
        public void BoundControlTakesTheViewModelValueAndFollowsItsChanges()
        {
            var builder = CreateBindingBuilder(ViewModelTestHost.Start());
            var viewModel = new GreetingViewModel { Greeting = "Hello" };
            var label = new Label();

            builder.Using<GreetingViewModel, Label>().Bind(viewModel, x => x.Greeting).To(label).Apply();
            var boundText = label.Text;
            viewModel.Greeting = "Welcome back";

            Assert.Equal("Hello", boundText);
            Assert.Equal("Welcome back", label.Text);
        }

        [Fact]
        public void BindingBetweenTypesWithoutAFunctionBuilderFails()
        {
            var builder = CreateBindingBuilder(ViewModelTestHost.Start());
            var binding = builder.Using<GreetingViewModel, Unbindable>().Bind(new GreetingViewModel(), x => x.Greeting).To(new Unbindable());

            Assert.Throws<BindingException>(() => binding.Apply());
        }
    }
}
