-- Site database schema (SQLite stand-in for the Access/Jet database); the start script runs this when the database file is missing.
CREATE TABLE admin (
    name TEXT,
    compet TEXT,
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    Adminclass INTEGER DEFAULT 0,
    usertrue TEXT,
    password TEXT,
    bzdisplay TEXT,
    userdengji INTEGER DEFAULT 0
);
CREATE TABLE Api_content (
    Apiid INTEGER PRIMARY KEY AUTOINCREMENT,
    Pagehit INTEGER,
    Hitdate TEXT,
    Apititle TEXT,
    Efield3 TEXT,
    Efield4 TEXT,
    Apiuser TEXT,
    Apipdate TEXT,
    Apicontent TEXT,
    Apipemit INTEGER,
    Efield2 INTEGER,
    Efield8 TEXT
);
CREATE TABLE Api_styleClass (
    Function INTEGER,
    LClassID INTEGER PRIMARY KEY AUTOINCREMENT,
    LClsaaName TEXT,
    PClassID INTEGER
);
CREATE TABLE biaotilvyou (
    k5 TEXT,
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    biaoti TEXT,
    lanmu TEXT,
    ico TEXT,
    keti TEXT,
    content TEXT,
    bgtime TEXT
);
CREATE TABLE bzcms_class (
    ChannelID INTEGER PRIMARY KEY AUTOINCREMENT,
    classname TEXT,
    keywords TEXT,
    description TEXT,
    classtype TEXT,
    fatherid TEXT
);
CREATE TABLE bzcms_info (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    title TEXT,
    keywords TEXT,
    description TEXT,
    classid INTEGER,
    text TEXT,
    infotime TEXT
);
CREATE TABLE bzcms_product (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name TEXT,
    username TEXT,
    hotid TEXT,
    price REAL,
    sumid TEXT,
    shopurl TEXT,
    url TEXT,
    text TEXT,
    picurl TEXT
);
CREATE TABLE caiji_href (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    HrefYs INTEGER DEFAULT 0,
    HrefPage INTEGER,
    HrefNumber INTEGER,
    HrefNextdown TEXT,
    HrefSite TEXT
);
CREATE TABLE confpic (
    url TEXT,
    k3 TEXT,
    k4 TEXT,
    t1 TEXT,
    t2 TEXT,
    classid INTEGER,
    k5 TEXT,
    k6 TEXT,
    k1 TEXT,
    k2 TEXT,
    k7 TEXT,
    k8 TEXT,
    k9 TEXT,
    id INTEGER PRIMARY KEY AUTOINCREMENT
);
CREATE TABLE info (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    title TEXT,
    date TEXT,
    time TEXT
);
CREATE TABLE Message (
    m_status INTEGER,
    m_adddate TEXT
);
CREATE TABLE monitor (
    yx INTEGER,
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    sj INTEGER
);
CREATE TABLE p_info (
    infotitle TEXT,
    classid INTEGER,
    infokeywords TEXT,
    infodescription TEXT,
    infotext TEXT,
    infotime TEXT
);
CREATE TABLE p_keywords (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    keywordtitle TEXT,
    keywordurl TEXT
);
CREATE TABLE product (
    pid INTEGER PRIMARY KEY AUTOINCREMENT,
    pprice REAL,
    ptm TEXT,
    picurl TEXT
);
CREATE TABLE qiangoods (
    qianName TEXT,
    qianWho TEXT,
    qianCount TEXT,
    qianMonery REAL,
    qianSum TEXT,
    Quanurl TEXT,
    Tiemoney TEXT,
    qianBz TEXT,
    qianImg TEXT,
    qianRq TEXT
);
CREATE TABLE quaravio_admin (
    adminuser TEXT,
    adminpass TEXT,
    adminmsg TEXT
);
CREATE TABLE Stc_Collect (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    Title TEXT,
    Sourceurl TEXT,
    infoclass TEXT,
    bianma TEXT,
    Ts TEXT,
    Te TEXT,
    Ks TEXT,
    Ke TEXT,
    Ss TEXT,
    Se TEXT,
    Ns TEXT,
    Ne TEXT,
    QFilter TEXT
);
CREATE TABLE Stc_Imgs (
    Picurl TEXT
);
CREATE TABLE Stc_PublicInfo (
    SourceUrl TEXT,
    Infoid TEXT,
    Infoclass TEXT,
    Title TEXT,
    Author TEXT,
    Copyfrom TEXT,
    Inputer TEXT,
    Content TEXT,
    Smallpicurl TEXT,
    Largepicurl TEXT,
    Hits INTEGER,
    Digg TEXT,
    Stampflag TEXT,
    Hasaffix TEXT,
    Tagword TEXT,
    Addtime TEXT,
    Modifytime TEXT,
    Closeornot INTEGER,
    Subclass TEXT,
    Id INTEGER PRIMARY KEY AUTOINCREMENT
);
CREATE TABLE Yahoo (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    truetitle TEXT,
    cid TEXT
);
CREATE TABLE YahooDomain (
    id INTEGER PRIMARY KEY AUTOINCREMENT
);
CREATE TABLE YahooIndCat (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    uTime TEXT
);
CREATE TABLE YahooIndery (
    id INTEGER PRIMARY KEY AUTOINCREMENT
);
