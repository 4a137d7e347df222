/*
 * Base for view models that report property changes to WPF bindings, with helpers that read a
 * member's name from a lambda expression.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace IXVEVO.SCCM.Asset.ViewModel
{
    public class ViewModelBase : INotifyPropertyChanged
    {

        #region Event
        public event PropertyChangedEventHandler PropertyChanged;
          // low-level event triggering
        protected void OnPropertyChanged([CallerMemberName]String name="")
        {
            // Called with no argument, CallerMemberName supplies the calling property's name.
            // Nothing is raised while no handler is attached.
            if (PropertyChanged != null)
            {
                
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region helper methods

        public static class MemberInfoGetting
        {
            public static string GetMemberName<T>(Expression<Func<T>> memberExpression)
            {
                // For () => Title this returns "Title". A body that is not a member access throws
                // InvalidCastException here, while GetPropertyName fails with
                // NullReferenceException instead.
                return ((MemberExpression)memberExpression.Body).Member.Name;
            }
            public static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
            {
                return (propertyExpression.Body as MemberExpression).Member.Name;
            }
        }

        #endregion
    }
}
