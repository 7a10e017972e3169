// Stand-in for the Composite UI Application Block's ObjectBuilder: constructs objects with
// constructor injection, injects [ServiceDependency]/[CreateNew] properties, wires
// [EventSubscription], [EventPublication] and [CommandHandler] members and the controls nested in
// a control, and undoes the wiring on tear-down.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI
{
    internal static class Builder
    {
        // Every object that some WorkItem has built up and not yet torn down.
        private static readonly ConditionalWeakTable<object, WorkItem> s_built = new ConditionalWeakTable<object, WorkItem>();

        internal static bool IsBuilt(object item)
        {
            WorkItem workItem;
            return s_built.TryGetValue(item, out workItem);
        }

        /// <summary>
        /// Calls the [InjectionConstructor] constructor, else the only public one, else the
        /// parameterless one; parameters are resolved like [ServiceDependency].
        /// </summary>
        internal static object Construct(Type type, WorkItem workItem)
        {
            ConstructorInfo[] constructors = type.GetConstructors();
            ConstructorInfo constructor = constructors.FirstOrDefault(c => c.IsDefined(typeof(InjectionConstructorAttribute), false))
                ?? (constructors.Length == 1 ? constructors[0] : type.GetConstructor(Type.EmptyTypes));
            if (constructor == null)
            {
                throw new ArgumentException("No constructor of " + type + " can be chosen for injection.", "type");
            }
            object[] arguments = constructor.GetParameters().Select(p => ResolveDependency(p.ParameterType, workItem)).ToArray();
            return Call(() => constructor.Invoke(arguments));
        }

        internal static void BuildUp(object item, WorkItem workItem, BuiltObject record)
        {
            s_built.Add(item, workItem);
            Type type = item.GetType();
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0).ToArray();
            foreach (PropertyInfo property in properties.Where(p => Attribute.IsDefined(p, typeof(ServiceDependencyAttribute), true)))
            {
                object value = ResolveDependency(property.PropertyType, workItem);
                Call(() => property.SetValue(item, value, null));
            }
            foreach (PropertyInfo property in properties.Where(p => Attribute.IsDefined(p, typeof(CreateNewAttribute), true)))
            {
                object value = workItem.AddNew(property.PropertyType, null, item);
                Call(() => property.SetValue(item, value, null));
            }

            // A WorkItem's own subscriptions belong to it; other objects' to the WorkItem they are in.
            WorkItem scope = item as WorkItem ?? workItem;
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                // Distinct: Mono lists the attribute of an inherited virtual method once per base
                // definition it walks, which would subscribe the method twice.
                foreach (EventSubscriptionAttribute attribute in Attribute.GetCustomAttributes(method, typeof(EventSubscriptionAttribute), true).Distinct())
                {
                    EventTopic topic = workItem.EventTopics[attribute.Topic];
                    object subscription = topic.AddSubscription(item, method, attribute.ThreadOption, scope);
                    record.TearDowns.Add(() => topic.RemoveSubscription(subscription));
                }
                foreach (CommandHandlerAttribute attribute in Attribute.GetCustomAttributes(method, typeof(CommandHandlerAttribute), true))
                {
                    Command command = workItem.Commands[attribute.CommandName];
                    EventHandler handler = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), item, method);
                    command.ExecuteAction += handler;
                    record.TearDowns.Add(() => command.ExecuteAction -= handler);
                }
            }
            foreach (EventInfo eventInfo in type.GetEvents(BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (EventPublicationAttribute attribute in Attribute.GetCustomAttributes(eventInfo, typeof(EventPublicationAttribute), true))
                {
                    Delegate handler = workItem.EventTopics[attribute.Topic].CreatePublicationHandler(eventInfo.EventHandlerType, scope, attribute.Scope);
                    eventInfo.AddEventHandler(item, handler);
                    record.TearDowns.Add(() => eventInfo.RemoveEventHandler(item, handler));
                }
            }

            // Workspaces and smart parts inside a control, also those added to it later.
            Control control = item as Control;
            if (control != null)
            {
                workItem.AddNestedControls(control, item);
                ControlEventHandler added = (sender, e) => workItem.AddNestedControl(e.Control, item);
                control.ControlAdded += added;
                record.TearDowns.Add(() => control.ControlAdded -= added);
            }
        }

        internal static void TearDown(object item, BuiltObject record)
        {
            foreach (Action tearDown in record.TearDowns)
            {
                tearDown();
            }
            s_built.Remove(item);
        }

        /// <summary>
        /// The containing WorkItem for a WorkItem type, else the service registered under the type
        /// (searching the parents); a missing service throws.
        /// </summary>
        private static object ResolveDependency(Type type, WorkItem workItem)
        {
            if (type.IsInstanceOfType(workItem))
            {
                return workItem;
            }
            return workItem.Services.Get(type, true);
        }

        // Reflection calls throw the callee's own exception, not a TargetInvocationException.
        private static object Call(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        private static void Call(Action call)
        {
            Call(() =>
            {
                call();
                return null;
            });
        }
    }
}
