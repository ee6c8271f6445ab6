using ZK.Service.Attributes;

[assembly: DBVersion("1.0")]
