// Stands in for the public certificate authorities behind the cloud's HTTPS hosts: a CA made (or
// reloaded) at start, written as PEM so a run can trust it, issuing a server certificate for each
// host name a client asks for (TLS SNI).
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace CloudServer;

public sealed class Certs
{
    readonly ConcurrentDictionary<string, X509Certificate2> _issued = new();

    public X509Certificate2 Ca { get; }
    public string CaFile { get; }

    public Certs(string dir)
    {
        Directory.CreateDirectory(dir);
        CaFile = Path.GetFullPath(Path.Combine(dir, "ca.crt"));
        var keyFile = Path.Combine(dir, "ca.key");
        // A CA found on disk is reloaded, so clients that trust ca.crt keep accepting its
        // certificates across runs. Unlike public roots, it is in no system trust store, so a
        // client must be pointed at CaFile.
        if (File.Exists(CaFile) && File.Exists(keyFile))
        {
            Ca = X509Certificate2.CreateFromPemFile(CaFile, keyFile);
            return;
        }
        var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        var req = new CertificateRequest("CN=Cloud stand-in CA", key, HashAlgorithmName.SHA256);
        req.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
        req.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(req.PublicKey, false));
        Ca = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(5));
        File.WriteAllText(CaFile, Ca.ExportCertificatePem());
        File.WriteAllText(keyFile, key.ExportPkcs8PrivateKeyPem());
    }

    /// <summary>
    /// Issues a certificate for any name asked, with no check that the asker controls it, unlike a
    /// public CA. Each lowercased name is issued once and then reused, and an empty name gets a
    /// localhost certificate.
    /// </summary>
    public X509Certificate2 For(string host) =>
        _issued.GetOrAdd(string.IsNullOrEmpty(host) ? "localhost" : host.ToLowerInvariant(), Issue);

    X509Certificate2 Issue(string host)
    {
        using var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        var req = new CertificateRequest("CN=" + host, key, HashAlgorithmName.SHA256);
        var san = new SubjectAlternativeNameBuilder();
        if (IPAddress.TryParse(host, out var ip)) san.AddIpAddress(ip); else san.AddDnsName(host);
        req.CertificateExtensions.Add(san.Build());
        req.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
        req.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
        var serial = RandomNumberGenerator.GetBytes(12);
        using var cert = req.Create(Ca, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1), serial);
        using var withKey = cert.CopyWithPrivateKey(key);
        return X509CertificateLoader.LoadPkcs12(withKey.Export(X509ContentType.Pkcs12), null);
    }

    /// <summary>Checks a server certificate against this CA only (for clients of this server).</summary>
    public bool Trusts(X509Certificate2 cert)
    {
        using var chain = new X509Chain();
        chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
        chain.ChainPolicy.CustomTrustStore.Add(Ca);
        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        return cert != null && chain.Build(cert);
    }
}
