/*
 * Checks java.net URLs, security permissions, protection domains and X.509 certificates through
 * the generated wrappers. Raw JNI calls through Static and New reach JDK factories and classes
 * that have no wrapper. Arrays coming back from Java arrive typed as the interface wrapper arrays,
 * such as PrincipalJNIImpl[] and CertificateJNIImpl[]. The URL test writes a temporary file and
 * deletes it in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using Caffeine.Jni;
using Xunit;
using static JavaBridge.Tests.Java;
using java.net;
using java.security;
using java.security.cert;
using JClassWrapper = java.lang.Class;

namespace JavaBridge.Tests
{
    public class NetAndSecurityTests
    {
        /// <summary>
        /// Builds a java.io.FilePermission with the "read" action and wraps it as a Permission.
        /// </summary>
        static PermissionJNIImpl FilePermission(string path)
        {
            return new PermissionJNIImpl(New("java/io/FilePermission", "(Ljava/lang/String;Ljava/lang/String;)V", S(path), S("read")));
        }

        /// <summary>
        /// Parses data/test-cert.pem under the test output directory with an X.509
        /// CertificateFactory. Static covers the static getInstance call, while generateCertificate
        /// is an instance method and is looked up on factoryClass.
        /// </summary>
        static CertificateJNIImpl TestCertificate()
        {
            JClass factoryClass = JClass.ForName("java/security/cert/CertificateFactory");
            JObject factory = Static("java/security/cert/CertificateFactory", "getInstance", "(Ljava/lang/String;)Ljava/security/cert/CertificateFactory;", S("X.509"));
            JObject file = New("java/io/FileInputStream", "(Ljava/lang/String;)V", S(Path.Combine(AppContext.BaseDirectory, "data", "test-cert.pem")));
            return new CertificateJNIImpl(factoryClass.GetMethod("generateCertificate", "(Ljava/io/InputStream;)Ljava/security/cert/Certificate;").CallObject(factory, file));
        }

        [Fact]
        public void UrlPartsAreParsedByJavaAndAFileIsReadThroughIt()
        {
            URL url = new URL(S("http://user:pw@example.com:8080/dir/page.html?q=1#frag"));
            // getFile is the path plus the query. The authority includes the user info and the
            // port, and the user info keeps the password part.
            Assert.Equal(new[] { "http", "example.com", "/dir/page.html", "q=1", "frag", "/dir/page.html?q=1", "user:pw@example.com:8080", "user:pw" },
                new java.lang.Object[] { url.getProtocol(), url.getHost(), url.getPath(), url.getQuery(), url.getRef(), url.getFile(), url.getAuthority(), url.getUserInfo() }.Select(Text));
            Assert.Equal(8080, url.getPort());
            // getDefaultPort is the protocol's default, 80 for http, whatever port the URL itself
            // names.
            Assert.Equal(80, url.getDefaultPort());
            // "../other.html" is resolved against /dir/page.html, which climbs from /dir to the
            // root while keeping the authority.
            Assert.Equal("http://user:pw@example.com:8080/other.html", Text(new URL(url, S("../other.html"))));
            // No handler exists for the protocol "nope", so the URL constructor throws
            // MalformedURLException.
            Assert.StartsWith("java.net.MalformedURLException", Assert.Throws<JavaException>(() => new URL(S("nope:/x"))).Message);

            // A GUID in the file name keeps test runs from colliding.
            string path = Path.Combine(Path.GetTempPath(), "javabridge-" + Guid.NewGuid() + ".txt");
            File.WriteAllText(path, "hello file");
            try
            {
                URL file = new URL(S("file:" + path));
                java.io.InputStream stream = file.openStream();
                byte[] buffer = new byte[32];
                // "hello file" is 10 bytes, so one read into the 32-byte buffer returns 10.
                Assert.Equal(10, stream.read(buffer));
                stream.close();
                Assert.Equal("hello file", System.Text.Encoding.ASCII.GetString(buffer, 0, 10));

                URLConnection connection = file.openConnection();
                connection.connect();
                // For a file URL the content length is the file size, and the content type is
                // taken from the ".txt" extension.
                Assert.Equal(10, connection.getContentLength());
                Assert.Equal("text/plain", Text(connection.getContentType()));
                // Passing the InputStream class asks getContent for the content as a stream. The
                // result is wrapped so its first byte, 'h', can be read.
                java.io.InputStreamJNIImpl content = new java.io.InputStreamJNIImpl(
                    connection.getContent(new JClassWrapper[] { JClassWrapper.forName(S("java.io.InputStream")) }));
                Assert.Equal('h', content.read());
                // The file name map guesses a type from the extension alone. No file named
                // picture.png is needed.
                Assert.Equal("image/png", Text(URLConnection.getFileNameMap().getContentTypeFor(S("picture.png"))));
            }
            finally
            {
                // Runs even when an assertion fails, so the temporary file is always removed.
                File.Delete(path);
            }
        }

        [Fact]
        public void PermissionCollectionImpliesItsPathsAndADomainKeepsItsPrincipals()
        {
            // In FilePermission paths, "/tmp/-" covers /tmp and everything below it at any depth.
            // So /tmp/a/b is implied and /etc/passwd is not.
            PermissionCollection permissions = FilePermission("/tmp/-").newPermissionCollection();
            permissions.add(FilePermission("/tmp/-"));
            Assert.True(permissions.implies(FilePermission("/tmp/a/b")));
            Assert.False(permissions.implies(FilePermission("/etc/passwd")));
            permissions.setReadOnly();
            // Once setReadOnly has been called, add throws SecurityException.
            Assert.StartsWith("java.lang.SecurityException", Assert.Throws<JavaException>(() => permissions.add(FilePermission("/etc/-"))).Message);

            PrincipalJNIImpl duke = new PrincipalJNIImpl(New("javax/security/auth/x500/X500Principal", "(Ljava/lang/String;)V", S("CN=Duke, O=Test")));
            // The cast picks the CodeSource constructor that takes a Certificate[], passing it as
            // null.
            CodeSource source = new CodeSource(new URL(S("file:/tmp/")), (Certificate[])null);
            ProtectionDomain domain = new ProtectionDomain(source, permissions, java.lang.ClassLoader.getSystemClassLoader(), new Principal[] { duke });
            Principal[] principals = domain.getPrincipals();
            Assert.IsType<PrincipalJNIImpl[]>(principals);
            // X500Principal stores the name in its normalized form, so the space after the comma
            // is gone.
            Assert.Equal("CN=Duke,O=Test", Text(principals[0].getName()));
            // The domain answers implies from the permission collection it was given, which covers
            // /tmp/x.
            Assert.True(domain.implies(FilePermission("/tmp/x")));
        }

        [Fact]
        public void CertificatesComeBackTypedAndVerifyOnlyWithTheirOwnKey()
        {
            // The certificate carries an EC key. Verifying it with its own key returns without
            // throwing.
            CertificateJNIImpl certificate = TestCertificate();
            Assert.Equal("X.509", Text(certificate.getType()));
            PublicKey key = certificate.getPublicKey();
            Assert.Equal("EC", Text(key.getAlgorithm()));
            certificate.verify(key);

            CodeSource signed = new CodeSource(new URL(S("file:/tmp/")), new Certificate[] { certificate });
            Certificate[] certificates = signed.getCertificates();
            Assert.IsType<CertificateJNIImpl[]>(certificates);
            // Comparing the encoded bytes shows that the certificate coming back through the
            // CodeSource is the same certificate.
            Assert.Equal(certificate.getEncoded(), certificates[0].getEncoded());

            // A fresh EC key pair is generated through raw JNI. Its public key did not sign the
            // certificate, so verify throws SignatureException.
            JObject generator = Static("java/security/KeyPairGenerator", "getInstance", "(Ljava/lang/String;)Ljava/security/KeyPairGenerator;", S("EC"));
            JObject pair = JClass.ForName("java/security/KeyPairGenerator").GetMethod("generateKeyPair", "()Ljava/security/KeyPair;").CallObject(generator);
            PublicKeyJNIImpl foreign = new PublicKeyJNIImpl(JClass.ForName("java/security/KeyPair").GetMethod("getPublic", "()Ljava/security/PublicKey;").CallObject(pair));
            Assert.StartsWith("java.security.SignatureException", Assert.Throws<JavaException>(() => certificate.verify(foreign)).Message);
        }
    }
}
