/*
 * Checks through reflection that COM attributes link each interface to a class implementing it,
 * and that both event-raising classes name the persist sink, whose event interface names a
 * provider implementing it.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using FPCLib;
using Xunit;

namespace FPCLib.Tests
{
    /// <summary>The attributes that COM creation and the Progress event rest on.</summary>
    public class WiringTests
    {
        [Theory]
        [InlineData(typeof(FPCPersist))]
        [InlineData(typeof(FPCPolicies))]
        [InlineData(typeof(FPCNonWindowsUsers))]
        [InlineData(typeof(FPCPathMappings))]
        [InlineData(typeof(FPCPathMapping))]
        [InlineData(typeof(FPCPoliciesInTemplate))]
        public void CoClassImplementsItsInterface(Type coClassInterface)
        {
            // Without CoClassAttribute, GetCustomAttribute returns null and this line throws,
            // failing that case.
            Type coClass = coClassInterface.GetCustomAttribute<CoClassAttribute>().CoClass;

            Assert.True(coClass.IsClass);
            Assert.True(coClassInterface.IsAssignableFrom(coClass));
        }

        [Theory]
        [InlineData(typeof(FPCPersistClass))]
        [InlineData(typeof(FPCPoliciesClass))]
        public void EventSourceIsThePersistSink(Type coClass)
        {
            string sources = coClass.GetCustomAttribute<ComSourceInterfacesAttribute>().Value;

            // The attribute holds type names separated by null characters; only the first is
            // looked up, in the class's own assembly, and an unknown name yields null, failing
            // Assert.Same.
            Assert.Same(typeof(IFPCPersistSink), coClass.Assembly.GetType(sources.Split('\0')[0]));
        }

        [Fact]
        public void EventInterfaceNamesSinkAndProvider()
        {
            var events = typeof(IFPCPersistSink_Event).GetCustomAttribute<ComEventInterfaceAttribute>();

            Assert.Same(typeof(IFPCPersistSink), events.SourceInterface);
            Assert.True(typeof(IFPCPersistSink_Event).IsAssignableFrom(events.EventProvider));
            // The provider needs an instance constructor taking one object, of any visibility.
            Assert.NotNull(events.EventProvider.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object) }, null));
        }
    }
}
