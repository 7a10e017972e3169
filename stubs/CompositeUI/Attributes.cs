// Stand-in for the Composite UI Application Block: the attributes and enums that mark what the
// container injects and wires (ObjectBuilder's [CreateNew]/[InjectionConstructor], CAB's
// [ServiceDependency], [SmartPart], [CommandHandler], [EventPublication], [EventSubscription]).
using System;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>
    /// The property gets a new instance of its type, built up in the same WorkItem.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class CreateNewAttribute : Attribute
    {
    }

    /// <summary>
    /// Picks the constructor the container calls when a type has several.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class InjectionConstructorAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// The property or parameter is resolved from the WorkItem's services (searching the parents);
    /// a WorkItem-typed one gets the containing WorkItem.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class ServiceDependencyAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    /// <summary>
    /// Marks a view; such a control nested in a built control is built up with it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SmartPartAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.CompositeUI.Commands
{
    /// <summary>
    /// The method (object sender, EventArgs e) runs when the named command executes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute(string commandName)
        {
            CommandName = commandName;
        }

        public string CommandName { get; private set; }
    }
}

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    public enum ThreadOption
    {
        /// <summary>The subscriber runs on the thread that fires.</summary>
        Publisher,

        /// <summary>The subscriber runs on the thread that subscribed (the UI thread), and Fire waits for it.</summary>
        UserInterface
    }

    public enum PublicationScope
    {
        /// <summary>Every subscriber of the topic.</summary>
        Global,

        /// <summary>Only subscribers built in the WorkItem passed to Fire.</summary>
        WorkItem
    }

    /// <summary>
    /// The method (object sender, TArgs e) receives the topic. The thread option can be given
    /// positionally or named as Thread or ThreadOption.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public sealed class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic)
        {
            Topic = topic;
        }

        public EventSubscriptionAttribute(string topic, ThreadOption threadOption)
        {
            Topic = topic;
            ThreadOption = threadOption;
        }

        public string Topic { get; private set; }

        public ThreadOption ThreadOption { get; set; }

        public ThreadOption Thread
        {
            get { return ThreadOption; }
            set { ThreadOption = value; }
        }
    }

    /// <summary>
    /// Raising the marked C# event fires the topic with the event's sender and arguments.
    /// </summary>
    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true)]
    public sealed class EventPublicationAttribute : Attribute
    {
        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            Topic = topic;
            Scope = scope;
        }

        public string Topic { get; private set; }

        public PublicationScope Scope { get; private set; }
    }
}
