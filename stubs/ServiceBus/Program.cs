// Stand-in for the service-bus REST service; see README.md and ServiceBusStub.cs.
// Start: dotnet run --project stubs/ServiceBus -- --urls http://127.0.0.1:5081
// TORMETRO_SIGNIN_APPS must name the sign-in stand-in's file of registered applications.
using ServiceBus.Stub;

ServiceBusStub.Build(args).Run();
