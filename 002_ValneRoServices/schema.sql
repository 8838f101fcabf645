-- ValneRo database: the tables and columns as the LINQ to SQL classes map them.
-- Valid for SQLite (through the SQL Server CE stand-in) and for SQL Server.
CREATE TABLE Usuarios (
    IdUsuario UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    Codigo NVARCHAR(25) NOT NULL,
    Nombre NVARCHAR(25) NOT NULL,
    Apellidos NVARCHAR(50) NOT NULL,
    NombreUsuario NVARCHAR(25) NOT NULL,
    Contraseña NVARCHAR(25) NOT NULL,
    FechaBaja DATETIME NULL,
    Tipo NCHAR(3) NOT NULL
);

CREATE TABLE Compañias (
    IdCompañia UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    Codigo NVARCHAR(25) NOT NULL,
    Nombre NVARCHAR(100) NOT NULL,
    FechaAlta DATETIME NOT NULL,
    FechaBaja DATETIME NULL,
    Comentarios NTEXT NULL
);

CREATE TABLE Medidas (
    IdMedida UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    IdCompañia UNIQUEIDENTIFIER NOT NULL REFERENCES Compañias (IdCompañia),
    Codigo NVARCHAR(25) NOT NULL,
    Nombre NVARCHAR(100) NOT NULL,
    Unidades NVARCHAR(25) NOT NULL,
    FechaAlta DATETIME NOT NULL,
    FechaBaja DATETIME NULL,
    Comentarios NTEXT NULL
);

CREATE TABLE Clientes (
    IdCliente UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    Codigo NVARCHAR(25) NOT NULL,
    Nombre NVARCHAR(25) NOT NULL,
    Apellidos NVARCHAR(50) NOT NULL,
    FechaAlta DATETIME NOT NULL,
    FechaBaja DATETIME NULL
);

CREATE TABLE Direcciones (
    IdDireccion UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    IdCliente UNIQUEIDENTIFIER NOT NULL REFERENCES Clientes (IdCliente),
    Codigo NVARCHAR(25) NOT NULL,
    Direccion NVARCHAR(255) NOT NULL,
    CodigoPostal NCHAR(5) NOT NULL,
    Poblacion NVARCHAR(50) NOT NULL,
    Provincia NVARCHAR(25) NOT NULL,
    FechaAlta DATETIME NOT NULL,
    FechaBaja DATETIME NULL,
    Comentarios NTEXT NULL
);

CREATE TABLE Servicios (
    IdServicio UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    IdMedida UNIQUEIDENTIFIER NOT NULL REFERENCES Medidas (IdMedida),
    IdDireccion UNIQUEIDENTIFIER NOT NULL REFERENCES Direcciones (IdDireccion),
    Codigo NVARCHAR(25) NOT NULL,
    FechaAlta DATETIME NOT NULL,
    FechaBaja DATETIME NULL,
    Comentarios NTEXT NULL
);

CREATE TABLE OrdenesTrabajo (
    IdOrdenTrabajo UNIQUEIDENTIFIER NOT NULL PRIMARY KEY,
    IdUsuario UNIQUEIDENTIFIER NOT NULL REFERENCES Usuarios (IdUsuario),
    IdServicio UNIQUEIDENTIFIER NOT NULL REFERENCES Servicios (IdServicio),
    Fecha DATETIME NOT NULL,
    FechaLectura DATETIME NULL,
    Cantidad DECIMAL(10,4) NULL,
    Comentarios NTEXT NULL
);
