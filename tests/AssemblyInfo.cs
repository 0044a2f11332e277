using Xunit;

// The SocketCAN back end and the remote-support client use fixed loopback ports: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
