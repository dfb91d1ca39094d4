/*
 * Lets a derived bindable model raise a change notice by passing a lambda such as () => Name; the
 * member name is taken from the lambda body and passed to OnPropertyChanged.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace OTAH_MAUI.Models
{
    public abstract class BindableModelBase : Microsoft.Maui.Controls.BindableObject, System.ComponentModel.INotifyPropertyChanged
    {
        protected void NotifyPropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(GetMemberInfo(property).Name);
        }

        private static MemberInfo GetMemberInfo(LambdaExpression expression)
        {
            var memberExpression = expression.Body as MemberExpression;
            return memberExpression.Member;
        }
    }
}
