/*
 * Checks that the complex type system resolves a definition the server does not have from a
 * DataTypeDefinitionRegistry put in the services, and returns false for a data type found in
 * neither place.
 */
using Microsoft.Extensions.DependencyInjection;
using Opc.Ua.Schema;

namespace Opc.Ua.Server.Tests
{
    /// <summary>
    /// The complex type system resolves data type definitions through the server and, after it,
    /// a registry the application registers.
    /// </summary>
    public class ComplexTypeTests
    {
        [Fact]
        public void DefinitionsTheServerLacksComeFromTheRegisteredRegistry()
        {
            var services = new ServiceCollection();
            services.AddOpcUaServer().AddComplexTypeSystem();
            var registry = new DataTypeDefinitionRegistry();
            var definition = new StructureDefinition { BaseDataType = DataTypeIds.Structure };
            // Registers the definition under a string NodeId in namespace 2, which the server's
            // own types do not contain.
            registry.Register(new NodeId("Pump", 2), definition);
            services.AddSingleton(registry);

            using ServiceProvider provider = services.BuildServiceProvider();
            IDataTypeDefinitionResolver resolver = provider.GetRequiredService<IDataTypeDefinitionResolver>();
            Assert.IsType<CompositeDataTypeDefinitionResolver>(resolver);
            Assert.True(resolver.TryResolve(new NodeId("Pump", 2), out DataTypeDefinition? found));
            // Same instance, so the resolver hands back the registered object itself rather than a
            // copy.
            Assert.Same(definition, found);
            Assert.False(resolver.TryResolve(new NodeId("Valve", 2), out _));
        }
    }
}
